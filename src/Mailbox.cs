using System.Collections.Generic;

// The player's mail: gifts, requests and messages from friends and the game.
public class Mailbox
{
	private readonly List<MailboxItem> items = new List<MailboxItem>();

	public int Count()
	{
		return items.Count;
	}

	public IEnumerable<MailboxItem> GetItems()
	{
		return new List<MailboxItem>(items);
	}

	// What brings mail in (the game's server) hands each item here.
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
}
