using System.Collections.Generic;
using System.Linq;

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

	public void RemoveByMailboxItem(MailboxItem item)
	{
		items.Remove(item);
	}

	// New mail waits on the game's server until the mailbox is read.
	private void Receive()
	{
		items.AddRange(GameServer.Receive(Auth.GetClientUid()).OfType<MailboxItem>());
	}
}
