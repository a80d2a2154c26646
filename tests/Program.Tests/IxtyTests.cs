/*
 * Drives the plugin through IIxty and checks what reaches IxtyUnityBridge.calls and how results
 * return: SKUs in request order, failures as a message, and unknown callbacks only logged.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using Ixty;
using ixty.bridge;
using UnityEngine;
using Xunit;

public class IxtyTests
{
	static IIxty Init()
	{
		UnityHost.Reset();
		// UnityHost.Reset leaves this static list alone, so it is cleared here so that Last and
		// Skip(1) see only this test's calls.
		IxtyUnityBridge.calls.Clear();
		IIxty ixty = IxtyPlugin.GetInstance();
		ixty.Init("key", "secret", true);
		Assert.Equal("Init(key, secret, null, True)", IxtyUnityBridge.calls.Last());
		return ixty;
	}

	[Fact]
	public void SuggestedSKUsComeInTheDefaultOrder()
	{
		IIxty ixty = Init();
		OrderedDictionary skus = null;
		ixty.GetSuggestedSKUs(s => skus = s, new[] { "gold3", "gold1", "gold2" }, null);

		Assert.Equal(new object[] { "gold3", "gold1", "gold2" }, skus.Keys.Cast<object>());
		// Each suggested SKU maps to itself as its value.
		Assert.Equal("gold1", skus["gold1"]);
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void AllSKUsComeAsADictionaryAndAFailureAsItsMessage()
	{
		IIxty ixty = Init();
		Dictionary<string, string> all = null;
		string failure = null;
		ixty.GetAllSKUs(s => all = s, m => failure = m, new[] { "gold1", "gold2" });
		Assert.Equal(new[] { "gold1", "gold2" }, all.Keys);
		Assert.Null(failure);

		all = null;
		// With no SKUs, the success callback must not run and the failure callback gets the
		// message.
		ixty.GetSuggestedSKUs(s => Assert.Fail("no SKUs"), m => failure = m, new string[0]);
		Assert.Equal("No SKUs to return: the call gave none", failure);
		Assert.Null(all);
	}

	[Fact]
	public void AnUnknownCallbackIsLoggedNotCalled()
	{
		Init();
		var log = new StringWriter();
		TextWriter console = Console.Out;
		// Console output is captured for the log checks and restored in finally even if
		// SendMessage throws; neither bad callback counts as an error.
		Console.SetOut(log);
		try {
			GameObject.Find("IxtyPlugin").SendMessage("HandleCallback", "{\"CallbackGUID\":\"nobody\",\"Message\":\"x\"}");
			GameObject.Find("IxtyPlugin").SendMessage("HandleCallback", "{\"Message\":\"x\"}");
		} finally {
			Console.SetOut(console);
		}
		Assert.Contains("The callback delegate with id nobody has not been found", log.ToString());
		Assert.Contains("[Ixty] IxtyCallbackController.handleCallback: The callback delegate has not been found", log.ToString());
		Assert.Empty(UnityHost.errors);
	}

	[Fact]
	public void PurchasesAndSessionsReachTheBridge()
	{
		IIxty ixty = Init();
		long before = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		ixty.LogPurchase("gold1", "order7");
		// The purchase call's third argument is a Unix time in milliseconds, taken during the
		// call, which the next assert bounds.
		long stamp = long.Parse(IxtyUnityBridge.calls.Last().Split(", ")[2].TrimEnd(')'));
		Assert.InRange(stamp, before, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
		ixty.LogSessionStart();
		ixty.LogSessionEnd();
		Assert.Equal(new[] { "LogPurchase(gold1, order7, " + stamp + ")", "LogSessionStart()", "LogSessionEnd()" }, IxtyUnityBridge.calls.Skip(1));
	}
}
