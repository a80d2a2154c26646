/*
 * Keeps Action delegates under fresh GUID keys and later dispatches JSON replies back to them.
 * registerDelegate stores a delegate and returns its key, which the caller sends along with a
 * native request. handleCallback reads CallbackGUID from the reply, finds the stored delegate and
 * picks how to parse the reply from the delegate's type argument. A string delegate gets the
 * Message of an IxtyThrowable, while Dictionary and OrderedDictionary delegates get the reply's
 * skus list as key/value pairs. Unknown keys, missing GUIDs and unsupported types are only logged.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using LitJson;

public class IxtyCallbackController {
    /// <summary>
    /// Maps each GUID key to an Action&lt;T&gt; stored as object; handleCallback recovers the T by
    /// reflection.
    /// </summary>
    private Dictionary<string, object> _delegateDict;

	public IxtyCallbackController() {
		_delegateDict = new Dictionary<string, object>();
	}

	public bool IsDebug { private get; set; }

	public string registerDelegate<T> (Action<T> @delegate) {
		if (@delegate == null) {
			IxtyLogger.Log ("IxtyCallbackController.registerDelegate", string.Format ("Delegate has not been registered because it's null."), IsDebug);
			// Null goes back as the key, so no reply can later match this request.
			return null;
		}
		string callbackKey = generateDictionaryKey ();
		_delegateDict.Add (callbackKey, @delegate);
		IxtyLogger.Log ("IxtyCallbackController.registerDelegate", string.Format ("Delegate has been registered with id: {0}", callbackKey), IsDebug);
		return callbackKey;
	}

	private string generateDictionaryKey() {
		// A new random GUID on each call, so registering the same delegate twice gives two
		// separate keys.
		return Guid.NewGuid().ToString();
	}

	public void handleCallback (string textjson) {
		JsonData callbackHash = JsonMapper.ToObject (textjson);
		if (callbackHash != null && callbackHash.Keys.Contains ("CallbackGUID") && callbackHash ["CallbackGUID"] != null) {
			string callbackKey = callbackHash ["CallbackGUID"].ToString();
			if (_delegateDict.ContainsKey (callbackKey)) {
				// Every stored value is an Action<T>, so its only generic argument is T, and T
				// decides which branch parses the reply.
				Type genericType = _delegateDict [callbackKey].GetType ().GetGenericArguments () [0];
				if (genericType == typeof(string)) {
					IxtyThrowable throwable = JsonMapper.ToObject<IxtyThrowable> (textjson);
					Action<string> callback = (Action<string>) _delegateDict[callbackKey];
					callback (throwable.Message);
				} else if (genericType == typeof(Dictionary<string, string>)) {
					IxtySKUsObject skusObject = JsonMapper.ToObject<IxtySKUsObject>(textjson);
					Dictionary<string, string> skus = new Dictionary<string, string>();
					string logOutput = "All available SKUs:\n{";
					// Dictionary.Add throws on a repeated key, so a reply listing the same SKU
					// twice ends with an exception and the callback is not called.
					foreach (IxtySKU sku in skusObject.skus) {
						skus.Add (sku.key, sku.value);
						logOutput += string.Format("\n  \"{0}\": \"{1}\",", sku.key, sku.value);
					}
					// Drops the trailing comma after the last pair; e.g. one SKU with key a and
					// value 1 logs the header, then {, a line "a": "1" and }.
					if (skusObject.skus.Count > 0) {
						logOutput = logOutput.TrimEnd(',');
					}
					logOutput += "\n}";
					IxtyLogger.Log(logOutput, IsDebug);
					Action<Dictionary<string, string>> callback = (Action<Dictionary<string, string>>) _delegateDict[callbackKey];
					callback (skus);
				} else if (genericType == typeof(OrderedDictionary)) {
					IxtySKUsObject skusObject = JsonMapper.ToObject<IxtySKUsObject>(textjson);
					// OrderedDictionary keeps the SKUs in the order the reply lists them, which
					// the plain Dictionary branch does not promise.
					OrderedDictionary skus = new OrderedDictionary();
					string logOutput = "Suggested SKUs:\n{";
					foreach (IxtySKU sku in skusObject.skus) {
						skus.Add (sku.key, sku.value);
						logOutput += string.Format("\n  \"{0}\": \"{1}\",", sku.key, sku.value);
					}
					if (skusObject.skus.Count > 0) {
						logOutput = logOutput.TrimEnd(',');
					}
					logOutput += "\n}";
					IxtyLogger.Log(logOutput, IsDebug);
					Action<OrderedDictionary> callback = (Action<OrderedDictionary>) _delegateDict[callbackKey];
					callback (skus);
				} else {
					IxtyLogger.Log ("IxtyCallbackController.handleCallback", string.Format ("The delegate generic arguments ({0}) are not supported.", genericType), IsDebug);
				}
			} else {
				IxtyLogger.Log ("IxtyCallbackController.handleCallback", string.Format ("The callback delegate with id {0} has not been found. Check if it's registered.", callbackKey), IsDebug);
			}
		} else {
			IxtyLogger.Log ("IxtyCallbackController.handleCallback", "The callback delegate has not been found. Check if it's registered.", IsDebug);
		}
	}

}
