/*
 * Implements IIxty by forwarding each call to a static method of a Java bridge class through
 * AndroidJavaObject. Requests that expect an answer first register their success and failure
 * delegates with a shared static IxtyCallbackController and pass the returned GUIDs to Java.
 * Replies come back as JSON strings to HandleCallback, which hands them to that controller. Init
 * must run first, since it creates the bridge object that every other call uses.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using UnityEngine;

public class Ixty_Android : MonoBehaviour, IIxty {
	private const string UNITY_BRIDGE_CLASSNAME = "ixty.bridge.IxtyUnityBridge";
    private const string BRIDGE_INIT = "Init";
    private const string BRIDGE_GET_SUGGESTED_SKUS = "GetSuggestedSKUs";
    private const string BRIDGE_GET_ALL_SKUS = "GetAllSKUs";
    private const string BRIDGE_LOG_PURCHASE = "LogPurchase";
    private const string BRIDGE_LOG_SESSION_START = "LogSessionStart";
    private const string BRIDGE_LOG_SESSION_END = "LogSessionEnd";

	/// <summary>
	/// Static, so all instances share one delegate table and one IsDebug flag, which holds the
	/// value from the last Init.
	/// </summary>
	private static IxtyCallbackController _controller = new IxtyCallbackController();
    private AndroidJavaObject _ixtyPlugin;

	private void Awake() {
		// Reads the IxtySettings on the GameObject named IxtyPlugin to decide whether this object
		// survives scene loads.
		bool preserveAcrossScenes = GameObject.Find ("IxtyPlugin").GetComponent<IxtySettings>().preserveAcrossScenes;
		if (preserveAcrossScenes) {
			DontDestroyOnLoad (gameObject);
		}
	}

	public void Init (string apiKey, string secretKey, bool isDebug, string endpoint) {
		_controller.IsDebug = isDebug;
        // Until this runs _ixtyPlugin is null, so any bridge method called earlier throws
        // NullReferenceException.
        _ixtyPlugin = new AndroidJavaObject(UNITY_BRIDGE_CLASSNAME);
        _ixtyPlugin.CallStatic(BRIDGE_INIT, apiKey, secretKey, endpoint, isDebug);
	}

	/// CALLBACKS - IN

    /// <summary>
    /// Handler for all callbacks invoked in Android asynchronically.
    /// The message is in the json format and holds the callback GUID
    /// of the registered delegate.
    /// </summary>
    /// <param name="message">Message received from the Android side</param>
    private void HandleCallback (string message) {
		_controller.handleCallback (message);
    }

	/// CALLBACKS - OUT

	public void GetSuggestedSKUs (Action<OrderedDictionary> onSuccess, string[] defaultSKUs, string[] limitSKUs) {
		string callbackGUID = _controller.registerDelegate (onSuccess);
        // This overload sends the default SKU list where the other overload sends a failure GUID,
        // so no failure delegate is registered.
        _ixtyPlugin.CallStatic(BRIDGE_GET_SUGGESTED_SKUS, callbackGUID, defaultSKUs, limitSKUs);
	}

	public void GetSuggestedSKUs(Action<OrderedDictionary> onSuccess, Action<string> onFailure, string[] limitSKUs) {
		string callbackSuccessGUID = _controller.registerDelegate (onSuccess);
		// onFailure is an Action<string>, so a reply carrying this GUID is parsed as IxtyThrowable
		// and its Message is passed in.
		string callbackFailureGUID = _controller.registerDelegate (onFailure);
		_ixtyPlugin.CallStatic (BRIDGE_GET_SUGGESTED_SKUS, callbackSuccessGUID, callbackFailureGUID, limitSKUs);
	}

	public void GetAllSKUs(Action<Dictionary<string, string>> onSuccess, Action<string> onFailure, string[] limitSKUs) {
		string callbackSuccessGUID = _controller.registerDelegate (onSuccess);
		string callbackFailureGUID = _controller.registerDelegate (onFailure);
		_ixtyPlugin.CallStatic (BRIDGE_GET_ALL_SKUS, callbackSuccessGUID, callbackFailureGUID, limitSKUs);
	}

    public void LogPurchase (string sku, string orderId, long timestamp) {
        _ixtyPlugin.CallStatic(BRIDGE_LOG_PURCHASE, sku, orderId, timestamp);
    }

    public void LogPurchase (string sku, string orderId) {
        // Milliseconds since the Unix epoch, with fractions cut off by the cast; e.g. 1.5 seconds
        // past the epoch gives 1500.
        long timestamp = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds;
        LogPurchase (sku, orderId, timestamp);
    }

    public void LogSessionStart () {
        _ixtyPlugin.CallStatic(BRIDGE_LOG_SESSION_START);
    }

    public void LogSessionEnd() {
        _ixtyPlugin.CallStatic(BRIDGE_LOG_SESSION_END);
    }

}
