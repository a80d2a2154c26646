// Stand-in for the Java class ixty.bridge.IxtyUnityBridge (Ixty's Android library, reached through AndroidJavaObject): records each call and answers the SKU calls with JSON built from the call's own arguments, sent to GameObject "IxtyPlugin" → HandleCallback.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using UnityEngine;

namespace ixty.bridge
{
	[JavaClass("ixty.bridge.IxtyUnityBridge")]
	public class IxtyUnityBridge
	{
		private const string PluginObjectName = "IxtyPlugin";
		private const string CallbackMethod = "HandleCallback";

		/// <summary>Host view: every call, as "Method(arg, ...)" (arrays as [a, b], null as null), in order.</summary>
		public static readonly List<string> calls = new List<string>();

		public void Init(string apiKey, string secretKey, string endpoint, bool isDebug)
		{
			Record("Init", apiKey, secretKey, endpoint, isDebug);
		}

		/// <summary>Two Java overloads share this name and arity: (successId, string[] defaultSKUs, limitSKUs) answers the success callback
		/// with the default SKUs (kept to those in limitSKUs when that is not empty); (successId, string failureId, limitSKUs) answers the
		/// success callback with limitSKUs, or the failure callback when there are none.</summary>
		public void GetSuggestedSKUs(string callbackSuccessGUID, object defaultSKUsOrFailureGUID, string[] limitSKUs)
		{
			Record("GetSuggestedSKUs", callbackSuccessGUID, defaultSKUsOrFailureGUID, limitSKUs);
			var defaultSKUs = defaultSKUsOrFailureGUID as string[];
			var callbackFailureGUID = defaultSKUsOrFailureGUID as string;
			List<string> skus;
			if (defaultSKUs != null) {
				skus = Clean(defaultSKUs);
				var limit = Clean(limitSKUs);
				if (limit.Count > 0) {
					skus = skus.Where(limit.Contains).ToList();
				}
			} else {
				skus = Clean(limitSKUs);
			}
			Answer(callbackSuccessGUID, callbackFailureGUID, skus);
		}

		/// <summary>Answers the success callback with limitSKUs, or the failure callback when there are none.</summary>
		public void GetAllSKUs(string callbackSuccessGUID, string callbackFailureGUID, string[] limitSKUs)
		{
			Record("GetAllSKUs", callbackSuccessGUID, callbackFailureGUID, limitSKUs);
			Answer(callbackSuccessGUID, callbackFailureGUID, Clean(limitSKUs));
		}

		public void LogPurchase(string sku, string orderId, long timestamp)
		{
			Record("LogPurchase", sku, orderId, timestamp);
		}

		public void LogSessionStart()
		{
			Record("LogSessionStart");
		}

		public void LogSessionEnd()
		{
			Record("LogSessionEnd");
		}

		// The SKUs of a call: non-empty, each once, in the call's order.
		private static List<string> Clean(string[] skus)
		{
			if (skus == null) {
				return new List<string>();
			}
			return skus.Where(s => !string.IsNullOrEmpty(s)).Distinct().ToList();
		}

		private static void Answer(string callbackSuccessGUID, string callbackFailureGUID, List<string> skus)
		{
			if (skus.Count == 0 && callbackFailureGUID != null) {
				Send(Write(callbackFailureGUID, writer => writer.WriteString("Message", "No SKUs to return: the call gave none")));
				return;
			}
			if (callbackSuccessGUID == null) {
				return;
			}
			Send(Write(callbackSuccessGUID, writer => {
				// Each SKU is suggested as itself: with no Ixty server there is nothing to replace it with.
				writer.WriteStartArray("skus");
				foreach (var sku in skus) {
					writer.WriteStartObject();
					writer.WriteString("key", sku);
					writer.WriteString("value", sku);
					writer.WriteEndObject();
				}
				writer.WriteEndArray();
			}));
		}

		private static string Write(string callbackGUID, System.Action<Utf8JsonWriter> body)
		{
			return JsonText.Write(writer => {
				writer.WriteStartObject();
				writer.WriteString("CallbackGUID", callbackGUID);
				writer.WriteNumber("CallbackHashCode", JavaHashCode(callbackGUID));
				body(writer);
				writer.WriteEndObject();
			});
		}

		// java.lang.String.hashCode of the callback id.
		private static int JavaHashCode(string s)
		{
			int hash = 0;
			unchecked {
				foreach (var c in s) {
					hash = 31 * hash + c;
				}
			}
			return hash;
		}

		private static void Send(string json)
		{
			var plugin = GameObject.Find(PluginObjectName);
			if (plugin == null) {
				Debug.LogWarning("IxtyUnityBridge: no GameObject \"" + PluginObjectName + "\" to send the callback to");
				return;
			}
			plugin.SendMessage(CallbackMethod, json);
		}

		private static void Record(string method, params object[] args)
		{
			calls.Add(method + "(" + string.Join(", ", args.Select(Format)) + ")");
		}

		private static string Format(object arg)
		{
			if (arg == null) {
				return "null";
			}
			var array = arg as string[];
			if (array != null) {
				return "[" + string.Join(", ", array.Select(Format)) + "]";
			}
			return arg.ToString();
		}
	}
}
