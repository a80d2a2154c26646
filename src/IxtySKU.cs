/// <summary>
/// One key/value pair from a SKU reply, filled in by JsonMapper.
/// </summary>
public class IxtySKU {

	public IxtySKU() {
		
	}

	public string key { get; set; }
	public string value { get; set; }
}
