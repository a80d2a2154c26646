using System.Collections.Generic;

// The player's mail: gifts, requests and messages from friends and the game.
public class Mailbox
{
	private readonly List<MailboxItem> items = new List<MailboxItem>();

	public int Count()
	{
		Receive();
		return items.Count;
	}

	public IEnumerable<MailboxItem> GetItems()
	{
		Receive();
		return new List<MailboxItem>(items);
	}

	public void Add(MailboxItem item)
	{
		if (item != null)
		{
			items.Add(item);
		}
	}

	public void RemoveByMailboxItem(MailboxItem item)
	{
		if (item == null)
		{
			return;
		}
		items.RemoveAll(x => x == item || (item.id != 0 && x.id == item.id && x.type == item.type));
	}

	// New mail waits on the game's server until the mailbox is read.
	private void Receive()
	{
		foreach (object item in GameServer.Receive(Auth.GetClientUid()))
		{
			Add(item as MailboxItem);
		}
	}
}
