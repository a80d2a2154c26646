// A gift or request another player sent (from the game's server).
public class GiftResponse {
	public long id;
	public string uid;
	public GiftType type;
	public string data;
}
