// Stand-in for the native purchases SDK's configuration and identity: the configuration builder, configure, log in and out, the delegate and the health check.
using System;
using System.Collections.Generic;
using CoreFoundation;
using ObjCRuntime;

namespace Sdk {
	static partial class Service {
		/// <summary>A configuration's values, by the builder selector that recorded them.</summary>
		sealed class Settings : Dictionary<string, object> {
			public Settings () { }
			public Settings (Settings other) : base (other) { }
			public T Get<T> (string key) => TryGetValue (key, out var v) && v is T t ? t : default;
		}

		static nint diagnostics;

		static void RegisterConfigure ()
		{
			var builder = Objc.DefineClass ("RCConfigurationBuilder")
				.Def ("initWithAPIKey:", (nint self, nint key) => Init (self, new Settings { ["withApiKey:"] = CFString.FromHandle (key) }))
				.Def ("build", (nint self) => Objc.New ("RCConfiguration", new Settings (Objc.State<Settings> (self))))
				.Def ("withPurchasesAreCompletedBy:storeKitVersion:", (nint self, nint by, nint version) =>
					With (With (self, "withPurchasesAreCompletedBy:", (long) by), "withStoreKitVersion:", (long) version));
			foreach (var s in new [] { "withApiKey:", "withAppUserID:", "withPreferredUILocaleOverride:" })
				builder.Def (s, (nint self, nint value) => With (self, s, CFString.FromHandle (value)));
			foreach (var s in new [] { "withDangerousSettings:", "withPlatformInfo:", "withUserDefaults:" })
				builder.Def (s, (nint self, nint value) => With (self, s, value));
			foreach (var s in new [] { "withEntitlementVerificationMode:", "withStoreKitVersion:" })
				builder.Def (s, (nint self, nint value) => With (self, s, (long) value));
			foreach (var s in new [] { "withAutomaticDeviceIdentifierCollectionEnabled:", "withDiagnosticsEnabled:", "withIAMEnabled:", "withShowStoreMessagesAutomatically:", "withUsesStoreKit2IfAvailable:" })
				builder.Def (s, (nint self, byte value) => With (self, s, value != 0));
			foreach (var s in new [] { "withNetworkTimeout:", "withStoreKit1Timeout:" })
				builder.Def (s, (nint self, double value) => With (self, s, value));
			Objc.DefineClass ("RCConfiguration")
				.DefStatic ("builderWithAPIKey:", (nint cls, nint key) => Objc.New ("RCConfigurationBuilder", new Settings { ["withApiKey:"] = CFString.FromHandle (key) }));
			Objc.DefineClass ("RCDangerousSettings")
				.Def ("initWithAutoSyncPurchases:", (nint self, byte auto) => Init (self, auto != 0));
			Objc.DefineClass ("RCPlatformInfo")
				.Def ("initWithFlavor:version:", (nint self, nint flavor, nint version) => Init (self, new [] { CFString.FromHandle (flavor), CFString.FromHandle (version) }));

			Objc.DefineClass ("RCPurchases")
				.DefStatic ("configureWithConfiguration:", (nint cls, nint configuration) => Configure (Objc.State<Settings> (configuration)))
				.DefStatic ("sharedPurchases", (nint cls) => Shared)
				.DefStatic ("isConfigured", (nint cls) => (byte) (Shared != 0 ? 1 : 0))
				.Def ("appUserID", (nint self) => Objects.Str (User.Id))
				.Def ("isAnonymous", (nint self) => (byte) (User.Anonymous ? 1 : 0))
				.Def ("delegate", (nint self) => DelegateOf (self))
				.Def ("setDelegate:", (nint self, nint d) => {
					Objc.State<Instance> (self).Delegate = d;
					Log (Level.Debug, d == 0 ? "Delegate removed" : "Delegate set");
					lastInfo = Seen ();
					Tell (self);
				})
				.Def ("logIn:completion:", (nint self, nint appUserID, nint completion) => {
					var id = CFString.FromHandle (appUserID);
					if (string.IsNullOrWhiteSpace (id)) {
						Complete (completion, 0, (byte) 0, Fail (14, "Log in needs an app user id; the one given is empty."));
						return;
					}
					// Created is true only when the id is not yet in the in-memory store of users;
					// the library takes this flag from its backend's answer instead.
					var created = !Store.Users.ContainsKey (id);
					Store.CurrentUser = UserOf (id);
					Log (Level.Info, created ? "Logged in as new user " + id : "Logged in as " + id);
					Changed ();
					Complete (completion, Info (), (byte) (created ? 1 : 0), 0);
				})
				.Def ("logOutWithCompletion:", (nint self, nint completion) => {
					if (User.Anonymous) {
						Complete (completion, 0, Fail (22, "Log out needs a logged-in user; the current user " + User.Id + " is anonymous."));
						return;
					}
					var was = User.Id;
					Store.CurrentUser = Anonymous ();
					Log (Level.Info, "Logged out " + was + "; now " + User.Id);
					Changed ();
					Complete (completion, Info (), 0);
				});

			Objc.DefineClass ("RCPurchasesDiagnostics")
				.DefStatic ("default", (nint cls) => diagnostics != 0 ? diagnostics : diagnostics = Objc.New ("RCPurchasesDiagnostics", null))
				.Def ("testSDKHealthWithCompletion:", (nint self, nint completion) => Complete (completion, Health ()));
		}

		/// <summary>A builder's with…: records its value and answers the builder.</summary>
		static nint With (nint builder, string selector, object value)
		{
			Objc.State<Settings> (builder) [selector] = value;
			return builder;
		}

		/// <summary>Configures the SDK: the catalogue, the user (the configured one, else a new anonymous one) and the shared instance.</summary>
		static nint Configure (Settings settings)
		{
			if (Shared != 0)
				Log (Level.Warn, "Configuring again: the new instance replaces the shared one");
			Store.Catalogue = Catalogue.Load ();
			// Configure reads only the app user id, the verification mode and, below, the API key;
			// the builder records the other settings, but nothing here acts on them, unlike the
			// library.
			var id = settings.Get<string> ("withAppUserID:");
			Store.CurrentUser = string.IsNullOrWhiteSpace (id) ? Anonymous () : UserOf (id);
			Store.VerificationMode = settings.Get<long> ("withEntitlementVerificationMode:");
			Shared = Objc.New ("RCPurchases", new Instance {
				Settings = settings,
				Attribution = Objc.New ("RCAttribution", null),
				AdTracker = Objc.New ("RCAdTracker", null),
			});
			lastInfo = Seen ();
			Log (Level.Info, $"Configured for app user id {User.Id}; the catalogue has {Store.Catalogue.Products.Count} products and {Store.Catalogue.Offerings.Count} offerings");
			if (string.IsNullOrEmpty (settings.Get<string> ("withApiKey:")))
				Log (Level.Error, "Configured with an empty API key");
			return Shared;
		}

		static User UserOf (string id)
		{
			if (!Store.Users.TryGetValue (id, out var user))
				Store.Users [id] = user = new User { Id = id };
			return user;
		}

		/// <summary>A new anonymous user, its id made now.</summary>
		static User Anonymous ()
		{
			// The library's anonymous ids begin with $RCAnonymousID: before the UUID's hex; this
			// stub uses its own prefix.
			var user = new User { Id = "$anonymous:" + Guid.NewGuid ().ToString ("N"), Anonymous = true };
			Store.Users [user.Id] = user;
			return user;
		}

		/// <summary>The health check: nil when configured with an API key, a ConfigurationError otherwise.</summary>
		static nint Health ()
		{
			if (Shared == 0)
				return Fail (23, "The SDK is not configured; configure it before the health check.");
			// Only configuration and a non-empty API key are checked; the library's health check
			// also makes requests to its backend, which this stub never does.
			if (string.IsNullOrEmpty (Objc.State<Instance> (Shared).Settings.Get<string> ("withApiKey:")))
				return Fail (23, "The SDK is configured with an empty API key.");
			Log (Level.Info, "Health check passed");
			return 0;
		}
	}
}
