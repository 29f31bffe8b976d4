// Stand-in for the AppC billing and item-store service. It sells nothing: no purchase is ever made,
// and item counts change only through the game's own calls.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class AppC
{
	// The setup ends by calling back FinishedSetupAppC on the given object.
	public static void setup(GameObject callbackObject) { callbackObject.SendMessage("FinishedSetupAppC", true); }

	// The key is issued once and kept on the device.
	public static string GetInquiryKey()
	{
		string key = PlayerPrefs.GetString("AppC.InquiryKey", string.Empty);
		if (key == string.Empty)
		{
			key = Guid.NewGuid().ToString("N").Substring(0, 12).ToUpperInvariant();
			PlayerPrefs.SetString("AppC.InquiryKey", key);
		}
		return key;
	}

	public static class ItemStore
	{
		static Dictionary<string, int> counts = new Dictionary<string, int>();

		public static void OpenItemStoreView() { Console.WriteLine("AppC: item store opened; nothing can be bought here"); }

		public static int GetItemCount(string itemId) { return counts.TryGetValue(itemId, out int n) ? n : 0; }

		public static void AddItemCount(string itemId, int count) { counts[itemId] = GetItemCount(itemId) + count; }

		public static void SetItemCount(string itemId, int count) { counts[itemId] = count; }
	}
}
