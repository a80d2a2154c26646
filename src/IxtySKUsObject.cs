using System.Collections.Generic;

/// <summary>
/// JSON reply shape for SKU lists, read by handleCallback's dictionary branches.
/// </summary>
public class IxtySKUsObject {

	public IxtySKUsObject() {
		
	}

	public int CallbackHashCode { get; set; }
	public List<IxtySKU> skus { get; set; }

}
