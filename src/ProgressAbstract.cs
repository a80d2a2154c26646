// The player's saved state as the shared code sees it (The.progress); Setup.CreateDefaultSave and DeserializeProgress make it.
public abstract class ProgressAbstract
{
	public Mailbox mailbox = new Mailbox();
}
