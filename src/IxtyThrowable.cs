/// <summary>
/// JSON reply shape for failures; only Message reaches the string callback.
/// </summary>
public class IxtyThrowable {

	public IxtyThrowable() {
		
	}

	public int CallbackHashCode { get; set; }
	public string Message { get; set; }
}
