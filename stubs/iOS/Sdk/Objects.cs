// Stand-in for the native purchases SDK's data classes: the factory its service side uses, values, errors, typed constants.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using CoreFoundation;
using Foundation;
using ObjCRuntime;

namespace Sdk {
	/// <summary>The state of a data object: its property values by selector, as native values (handles, numbers).</summary>
	sealed class Fields : Dictionary<string, object> { }

	static partial class Objects {
		static readonly object gate = new ();
		static readonly Dictionary<object, nint> made = new ();

		/// <summary>Defines the native data classes of the SDK.</summary>
		internal static void Register ()
		{
			RegisterProducts ();
			RegisterCustomer ();
			Constants ("RCBillingPlanType", ("RCMonthly", "monthly"), ("RCUpFront", "up_front"));
			Constants ("RCRevocationReason", ("RCDeveloperIssue", "developer_issue"), ("RCOther", "other"));
			Constants ("RCAdRevenuePrecision", ("estimated", "estimated"), ("exact", "exact"), ("publisherDefined", "publisher_defined"), ("unknown", "unknown"));
			Constants ("RCMediatorName", ("adMob", "AdMob"), ("appLovin", "AppLovin"));
			Constants ("RCAdFormat", ("banner", "banner"), ("interstitial", "interstitial"), ("rewarded", "rewarded"), ("other", "other"));
			foreach (var name in new [] { "RCRevocationReason", "RCAdRevenuePrecision" })
				Objc.FindClass (name).Def ("initWithRawValue:", (nint self, nint raw) => Init (self, CFString.FromHandle (raw)))
					.Def ("hash", (nint self) => (nuint) (uint) (Objc.State<string> (self)?.GetHashCode () ?? 0));
			foreach (var name in new [] { "RCAdOpened", "RCAdDisplayed", "RCAdLoaded" })
				Objc.DefineClass (name)
					.Def ("initWithNetworkName:mediatorName:adFormat:adUnitId:impressionId:", (nint self, nint network, nint mediator, nint format, nint unit, nint impression) =>
						Init (self, Ad (network, mediator, format, 0, unit, impression)))
					.Getters ("networkName", "mediatorName", "adFormat", "placement", "adUnitId", "impressionId");
			Objc.FindClass ("RCAdOpened")
				.Def ("initWithNetworkName:mediatorName:adFormat:placement:adUnitId:impressionId:", (nint self, nint network, nint mediator, nint format, nint placement, nint unit, nint impression) =>
					Init (self, Ad (network, mediator, format, placement, unit, impression)));
			Objc.DefineClass ("RCAdRevenue")
				.Def ("initWithNetworkName:mediatorName:adFormat:placement:adUnitId:impressionId:revenueMicros:currency:precision:", (nint self, nint network, nint mediator, nint format, nint placement, nint unit, nint impression, nint micros, nint currency, nint precision) =>
					Init (self, Revenue (Ad (network, mediator, format, placement, unit, impression), micros, currency, precision)))
				.Def ("initWithNetworkName:mediatorName:adFormat:adUnitId:impressionId:revenueMicros:currency:precision:", (nint self, nint network, nint mediator, nint format, nint unit, nint impression, nint micros, nint currency, nint precision) =>
					Init (self, Revenue (Ad (network, mediator, format, 0, unit, impression), micros, currency, precision)))
				.Getters ("networkName", "mediatorName", "adFormat", "placement", "adUnitId", "impressionId", "revenueMicros", "currency", "precision");
			Objc.DefineClass ("RCAdFailedToLoad")
				.Def ("initWithMediatorName:adFormat:adUnitId:mediatorErrorCode:", (nint self, nint mediator, nint format, nint unit, nint code) =>
					Init (self, new Fields { ["mediatorName"] = mediator, ["adFormat"] = format, ["adUnitId"] = unit, ["mediatorErrorCode"] = code }))
				.Getters ("mediatorName", "adFormat", "adUnitId", "mediatorErrorCode");
			Objc.DefineClass ("RCCustomPaywallImpressionParams")
				.Def ("initWithPaywallId:", (nint self, nint paywall) => Init (self, new Fields { ["paywallId"] = paywall }))
				.Def ("initWithPaywallId:offeringId:", (nint self, nint paywall, nint offering) => Init (self, new Fields { ["paywallId"] = paywall, ["offeringId"] = offering }))
				.Def ("initWithPaywallId:offering:", (nint self, nint paywall, nint offering) => Init (self, new Fields { ["paywallId"] = paywall, ["offeringId"] = Objc.SendHandle (offering, "identifier") }))
				.Getters ("paywallId", "offeringId");
			Objc.DefineClass ("RCIntroEligibility").Getters ("status");
			Objc.DefineClass ("RCStorefront")
				.DefStatic ("sk1CurrentStorefront", (nint cls) => Storefront ())
				.Getters ("countryCode", "identifier", "locale", "sk1Storefront");
			Objc.DefineClass ("RCVirtualCurrencies")
				.Def ("objectForKeyedSubscript:", (nint self, nint key) => Entry (self, "all", key))
				.Getters ("all");
			Objc.DefineClass ("RCVirtualCurrency").Getters ("balance", "code", "name", "serverDescription");
			Objc.DefineClass ("RCWebPurchaseRedemption");
		}

		// Foundation values.

		public static nint Str (string s) => CFString.CreateNative (s);

		public static nint Number (long value) => Objc.New ("NSNumber", value);

		public static nint Decimal (decimal value) => Objc.New ("NSDecimalNumber", value);

		public static nint Url (string url) => url is null ? 0 : Objc.New ("NSURL", url);

		public static nint Date (DateTime? when)
		{
			if (when is not DateTime t)
				return 0;
			if (t.Kind == DateTimeKind.Local)
				t = t.ToUniversalTime ();
			return Objc.New ("NSDate", (t - new DateTime (2001, 1, 1)).TotalSeconds);
		}

		public static nint Array (IEnumerable<nint> items) => Objc.New ("NSArray", items.ToArray ());

		public static nint Set (IEnumerable<nint> items) => Objc.New ("NSSet", items.ToArray ());

		public static nint Dictionary (IEnumerable<(string key, nint value)> entries)
		{
			var state = new DictionaryState ();
			foreach (var (key, value) in entries)
				state.Entries.Add (new (Str (key), value));
			return Objc.New ("NSDictionary", state);
		}

		/// <summary>A set of strings, each once.</summary>
		static nint Strings (IEnumerable<string> items) => Set (items.Distinct ().Select (Str));

		// Errors.

		static readonly string [] errorNames = {
			"UnknownError", "PurchaseCancelledError", "StoreProblemError", "PurchaseNotAllowedError", "PurchaseInvalidError",
			"ProductNotAvailableForPurchaseError", "ProductAlreadyPurchasedError", "ReceiptAlreadyInUseError", "InvalidReceiptError",
			"MissingReceiptFileError", "NetworkError", "InvalidCredentialsError", "UnexpectedBackendResponseError",
			"ReceiptInUseByOtherSubscriberError", "InvalidAppUserIdError", "OperationAlreadyInProgressForProductError",
			"UnknownBackendError", "InvalidAppleSubscriptionKeyError", "IneligibleError", "InsufficientPermissionsError",
			"PaymentPendingError", "InvalidSubscriberAttributesError", "LogOutAnonymousUserError", "ConfigurationError",
			"UnsupportedError", "EmptySubscriberAttributesError", "ProductDiscountMissingIdentifierError", null,
			"ProductDiscountMissingSubscriptionGroupIdentifierError", "CustomerInfoError", "SystemInfoError",
			"BeginRefundRequestError", "ProductRequestTimedOut", "APIEndpointBlocked", "InvalidPromotionalOfferError",
			"OfflineConnectionError", "FeatureNotAvailableInCustomEntitlementsComputationMode", "SignatureVerificationFailed",
			"FeatureNotSupportedWithStoreKit1", "InvalidWebPurchaseToken", "PurchaseBelongsToOtherUser", "ExpiredWebPurchaseToken",
			"TestStoreSimulatedPurchaseError",
		};

		/// <summary>The name of an RCPurchasesErrorCode, or its number where the code has none.</summary>
		public static string ErrorName (long code) => code >= 0 && code < errorNames.Length && errorNames [code] is string name ? name : code.ToString ();

		/// <summary>Errors a later attempt may mend (network, pending payment, a purchase in progress) leave the transaction open.</summary>
		static bool Finishable (long code) => code is not (2 or 10 or 15 or 16 or 20 or 32 or 35);

		/// <summary>An NSError of the SDK's domain, its userInfo under the keys apps read error details with.</summary>
		public static nint Error (long code, string message, string extraContext = null, [CallerFilePath] string file = null, [CallerMemberName] string function = null)
		{
			var info = new List<(string, nint)> {
				("NSLocalizedDescription", Str (message)),
				("readable_error_code", Str (ErrorName (code))),
				("source_file", Str (Path.GetFileName (file))),
				("source_function", Str (function)),
				("finishable", Number (Finishable (code) ? 1 : 0)),
			};
			if (extraContext is not null)
				info.Add (("extra_context", Str (extraContext)));
			return Objc.New ("NSError", new ErrorState { Domain = "RCPurchasesErrorDomain", Code = (nint) code, UserInfo = Dictionary (info) });
		}

		// The small value classes.

		public static nint IntroEligibility (long status) => Objc.New ("RCIntroEligibility", new Fields { ["status"] = (nint) status });

		/// <summary>The catalogue's storefront, or 0 where it has none.</summary>
		public static nint Storefront ()
		{
			var s = Store.Catalogue.Storefront;
			if (s is null)
				return 0;
			var sk = Objc.New ("SKStorefront", new Dictionary<string, nint> { ["countryCode"] = Str (s.CountryCode), ["identifier"] = Str (s.Identifier) });
			return Objc.New ("RCStorefront", new Fields {
				["countryCode"] = Str (s.CountryCode),
				["identifier"] = Str (s.Identifier),
				["locale"] = Objc.New ("NSLocale", LocaleId (CultureOfCountry (s.CountryCode))),
				["sk1Storefront"] = sk,
			});
		}

		/// <summary>The catalogue's virtual currencies with the user's balances: what the user's purchases granted.</summary>
		public static nint VirtualCurrencies (User user)
		{
			var bought = user?.Purchases.Where (p => !p.Refunded).ToList () ?? new ();
			var all = Store.Catalogue.VirtualCurrencies.Select (c => (c.Code, Objc.New ("RCVirtualCurrency", new Fields {
				["balance"] = (nint) bought.Sum (p => p.Product.Grants.GetValueOrDefault (c.Code)),
				["code"] = Str (c.Code),
				["name"] = Str (c.Name),
				["serverDescription"] = Str (c.Description),
			})));
			return Objc.New ("RCVirtualCurrencies", new Fields { ["all"] = Dictionary (all) });
		}

		static Fields Ad (nint network, nint mediator, nint format, nint placement, nint unit, nint impression) => new Fields {
			["networkName"] = network, ["mediatorName"] = mediator, ["adFormat"] = format, ["placement"] = placement, ["adUnitId"] = unit, ["impressionId"] = impression,
		};

		static Fields Revenue (Fields ad, nint micros, nint currency, nint precision)
		{
			ad ["revenueMicros"] = micros;
			ad ["currency"] = currency;
			ad ["precision"] = precision;
			return ad;
		}

		/// <summary>A class of typed string constants: rawValue, and its named instances as class properties.</summary>
		static void Constants (string className, params (string selector, string raw) [] values)
		{
			var cls = Objc.DefineClass (className)
				.Def ("rawValue", (nint self) => Str (Objc.State<string> (self)));
			foreach (var (selector, raw) in values)
				cls.DefStatic (selector, (nint c) => Once ((className, raw), () => Objc.New (className, raw)));
		}

		// Helpers for the classes' methods.

		/// <summary>One native object per key, made on first use.</summary>
		static nint Once (object key, Func<nint> make)
		{
			lock (gate) {
				if (!made.TryGetValue (key, out var h))
					made [key] = h = make ();
				return h;
			}
		}

		/// <summary>An init: the object takes its state and answers itself.</summary>
		static nint Init (nint self, object state)
		{
			Objc.Get (self).State = state;
			return self;
		}

		static object Field (nint self, string key) => Objc.State<Fields> (self) is Fields f && f.TryGetValue (key, out var v) ? v : null;

		static nint Int (object value) => value switch {
			null => 0,
			nint n => n,
			bool b => b ? 1 : 0,
			_ => (nint) Convert.ToInt64 (value),
		};

		/// <summary>Getters of object, string, NSInteger and enum properties, read from the object's fields.</summary>
		static NClass Getters (this NClass cls, params string [] selectors)
		{
			foreach (var s in selectors)
				cls.Def (s, (nint self) => Int (Field (self, s)));
			return cls;
		}

		/// <summary>Getters of BOOL properties.</summary>
		static NClass Flags (this NClass cls, params string [] selectors)
		{
			foreach (var s in selectors)
				cls.Def (s, (nint self) => (byte) (Int (Field (self, s)) != 0 ? 1 : 0));
			return cls;
		}

		/// <summary>Getters of double properties.</summary>
		static NClass Doubles (this NClass cls, params string [] selectors)
		{
			foreach (var s in selectors)
				cls.Def (s, (nint self) => Convert.ToDouble (Field (self, s) ?? 0.0));
			return cls;
		}

		/// <summary>Getters of NSDecimal properties.</summary>
		static NClass Decimals (this NClass cls, params string [] selectors)
		{
			foreach (var s in selectors)
				cls.Def (s, (nint self) => (NSDecimal) (decimal) (Field (self, s) ?? 0m));
			return cls;
		}

		/// <summary>objectForKeyedSubscript: on a dictionary field.</summary>
		static nint Entry (nint self, string field, nint key) => Objc.State<DictionaryState> (Int (Field (self, field)))?.Get (key) ?? 0;
	}
}
