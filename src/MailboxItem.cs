using System;
using System.Collections.Generic;

// One piece of mail: who sent it, when, what kind, and the rewards a message carries.
public class MailboxItem
{
	// Mail older than this is expired.
	public const long LifetimeSeconds = 14 * 24 * 60 * 60;

	public long id;
	public GiftType type;
	public string senderUid;
	// When it was sent, in seconds since 1970-01-01 UTC.
	public long sentTime;
	public string data;
	public List<MailboxBonusItem> items = new List<MailboxBonusItem>();

	public bool Expired()
	{
		return DateTimeOffset.UtcNow.ToUnixTimeSeconds() - sentTime > LifetimeSeconds;
	}
}
