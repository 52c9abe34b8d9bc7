// Stand-in for the native purchases SDK's attribution and tracking: subscriber attributes recorded, ad events and custom paywall impressions logged.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CoreFoundation;
using Foundation;
using ObjCRuntime;

namespace Sdk {
	static partial class Service {
		static void RegisterTracking ()
		{
			Objc.DefineClass ("RCAttribution")
				.Def ("setAttributes:", (nint self, nint attributes) => {
					foreach (var e in Objc.State<DictionaryState> (attributes).Entries)
						Attribute (CFString.FromHandle (e.Key), CFString.FromHandle (e.Value));
				})
				.Def ("setEmail:", (nint self, nint email) => Attribute ("$email", CFString.FromHandle (email)));

			string [] ad = { "networkName", "mediatorName", "adFormat", "placement", "adUnitId", "impressionId" };
			var tracker = Objc.DefineClass ("RCAdTracker")
				.Def ("trackAdRevenue:", (nint self, nint data) => Track ("adRevenue", Fields (data, ad.Concat (new [] { "revenueMicros", "currency", "precision" }))))
				.Def ("trackAdFailedToLoad:", (nint self, nint data) => Track ("adFailedToLoad", Fields (data, new [] { "mediatorName", "adFormat", "adUnitId", "mediatorErrorCode" })));
			foreach (var kind in new [] { "Opened", "Displayed", "Loaded" })
				tracker.Def ($"trackAd{kind}:", (nint self, nint data) => Track ("ad" + kind, Fields (data, ad)));

			Objc.DefineClass ("RCPurchases")
				.Def ("attribution", (nint self) => Objc.State<Instance> (self).Attribution)
				.Def ("adTracker", (nint self) => Objc.State<Instance> (self).AdTracker)
				.Def ("trackCustomPaywallImpression:", (nint self, nint impression) => {
					var fields = Fields (impression, new [] { "paywallId", "offeringId" });
					fields ["offeringId"] ??= Store.Catalogue.CurrentOffering;
					Track ("customPaywallImpression", fields);
				});
		}

		/// <summary>Sets a subscriber attribute of the current user; an empty value removes it.</summary>
		static void Attribute (string key, string value)
		{
			// Attributes stay on the in-memory user; the library also syncs them to its backend.
			if (string.IsNullOrEmpty (value))
				User.Attributes.Remove (key);
			else
				User.Attributes [key] = value;
			Log (Level.Debug, $"Attribute {key} of {User.Id} " + (string.IsNullOrEmpty (value) ? "removed" : $"set to \"{value}\""));
		}

		static void Track (string name, Dictionary<string, string> fields)
		{
			// Ad events and paywall impressions are only written to the log; the library sends
			// them to its backend.
			Log (Level.Debug, $"Tracked {name} for {User.Id}: " + string.Join (", ", fields.Select (f => $"{f.Key}={f.Value}")));
		}

		/// <summary>An event's fields, read by sending the data object its getters.</summary>
		static Dictionary<string, string> Fields (nint data, IEnumerable<string> getters) =>
			getters.ToDictionary (g => g, g => g == "revenueMicros" ? Objc.SendHandle (data, g).ToString (CultureInfo.InvariantCulture) : Text (Objc.SendHandle (data, g)));

		/// <summary>The text of a string, number or typed-constant object.</summary>
		static string Text (nint value) => value == 0 ? null : Objc.Get (value)?.State switch {
			null => null,
			string s => s,
			var v => Convert.ToString (v, CultureInfo.InvariantCulture),
		};
	}
}
