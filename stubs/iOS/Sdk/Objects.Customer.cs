// Stand-in for the native purchases SDK's customer classes: customer info, entitlements, subscriptions, transactions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CoreFoundation;
using ObjCRuntime;

namespace Sdk {
	static partial class Objects {
		static void RegisterCustomer ()
		{
			Objc.DefineClass ("RCCustomerInfo")
				.Def ("expirationDateForEntitlement:", (nint self, nint id) => Objc.SendHandle (Entry (Int (Field (self, "entitlements")), "all", id), "expirationDate"))
				.Def ("purchaseDateForEntitlement:", (nint self, nint id) => Objc.SendHandle (Entry (Int (Field (self, "entitlements")), "all", id), "latestPurchaseDate"))
				.Def ("expirationDateForProductIdentifier:", (nint self, nint id) => Date (LatestOf (self, id)?.Expires))
				.Def ("purchaseDateForProductIdentifier:", (nint self, nint id) => Date (LatestOf (self, id)?.Date))
				.Getters ("activeSubscriptions", "allPurchasedProductIdentifiers", "entitlements", "firstSeen", "latestExpirationDate", "managementURL",
					"nonConsumablePurchases", "nonSubscriptionTransactions", "nonSubscriptions", "originalAppUserId", "originalApplicationVersion",
					"originalPurchaseDate", "rawData", "requestDate", "subscriptionsByProductIdentifier");
			Objc.DefineClass ("RCEntitlementInfos")
				.Def ("objectForKeyedSubscript:", (nint self, nint key) => Entry (self, "all", key))
				.Getters ("active", "activeInAnyEnvironment", "activeInCurrentEnvironment", "all", "verification");
			Objc.DefineClass ("RCEntitlementInfo")
				.Getters ("latestPurchaseDate", "expirationDate", "productIdentifier")
				.Flags ("isActive");
			Objc.DefineClass ("RCSubscriptionInfo")
				.Getters ("productIdentifier", "store", "displayName", "periodType", "purchaseDate", "originalPurchaseDate", "expiresDate",
					"unsubscribeDetectedAt", "billingIssuesDetectedAt", "refundedAt", "productPlanIdentifier", "price", "ownershipType",
					"storeTransactionId", "managementURL", "gracePeriodExpiresDate", "autoResumeDate")
				.Flags ("isSandbox", "willRenew", "isActive");
			Objc.DefineClass ("RCProductPaidPrice").Getters ("currency").Doubles ("amount");
			Objc.DefineClass ("RCStoreTransaction").Getters ("productIdentifier", "purchaseDate", "quantity");
			// RCNonSubscriptionTransaction exposes only its product identifier in this stub; the
			// real class also carries the transaction's identifier and purchase date.
			Objc.DefineClass ("RCNonSubscriptionTransaction").Getters ("productIdentifier");
		}

		/// <summary>The user's customer info as of now: entitlements, subscriptions and purchases, all from the purchases the user made.</summary>
		public static nint CustomerInfo (User user)
		{
			var now = DateTime.UtcNow;
			var bought = user.Purchases.Where (p => !p.Refunded).OrderBy (p => p.Date).ToList ();
			var entitlements = Store.Catalogue.Entitlements.Select (e => (e.Identifier, info: Entitlement (e, bought))).ToList ();
			var active = entitlements.Where (e => Int (Field (e.info, "isActive")) != 0).ToList ();
			// The verification result is 1 whenever a verification mode is configured and 0
			// otherwise, while the real SDK can also report a failed check.
			var verification = (nint) (Store.VerificationMode == 0 ? 0 : 1);
			var infos = Objc.New ("RCEntitlementInfos", new Fields {
				["all"] = Dictionary (entitlements),
				["active"] = Dictionary (active),
				["activeInAnyEnvironment"] = Dictionary (active),
				["activeInCurrentEnvironment"] = Dictionary (active),
				["verification"] = verification,
			});
			var subscriptions = bought.Where (p => p.Product.IsSubscription).ToList ();
			var others = bought.Where (p => !p.Product.IsSubscription).ToList ();
			var latestExpiration = subscriptions.Max (p => p.Expires);
			// rawData holds at most six keys here, with any whose value is nil left out, where the
			// real SDK keeps the whole server response.
			return Objc.New ("RCCustomerInfo", new Fields {
				["entitlements"] = infos,
				["activeSubscriptions"] = Strings (subscriptions.Where (p => p.IsActive).Select (p => p.Product.Identifier)),
				["allPurchasedProductIdentifiers"] = Strings (bought.Select (p => p.Product.Identifier)),
				["nonConsumablePurchases"] = Strings (others.Select (p => p.Product.Identifier)),
				["nonSubscriptionTransactions"] = Array (others.Select (Transaction)),
				["nonSubscriptions"] = Array (others.Select (p => Objc.New ("RCNonSubscriptionTransaction", new Fields {
					["productIdentifier"] = Str (p.Product.Identifier),
				}))),
				["subscriptionsByProductIdentifier"] = Dictionary (subscriptions.GroupBy (p => p.Product.Identifier)
					.Select (g => (g.Key, Subscription (g.First (), g.Last (), user)))),
				["firstSeen"] = Date (user.FirstSeen),
				["originalAppUserId"] = Str (user.Id),
				["originalPurchaseDate"] = Date (bought.FirstOrDefault ()?.Date),
				["latestExpirationDate"] = Date (latestExpiration),
				["managementURL"] = Url (user.ManagementUrl),
				["requestDate"] = Date (now),
				["rawData"] = Dictionary (new (string, nint) [] {
					("request_date", Str (now.ToString ("o", CultureInfo.InvariantCulture))),
					("original_app_user_id", Str (user.Id)),
					("first_seen", Str (user.FirstSeen.ToString ("o", CultureInfo.InvariantCulture))),
					("active_entitlements", Array (active.Select (e => Str (e.Identifier)))),
					("all_purchased_product_identifiers", Array (bought.Select (p => p.Product.Identifier).Distinct ().Select (Str))),
					("latest_expiration_date", latestExpiration is DateTime t ? Str (t.ToString ("o", CultureInfo.InvariantCulture)) : 0),
				}.Where (e => e.Item2 != 0)),
				["purchases"] = bought,
			});
		}

		/// <summary>The user's latest purchase of a product, as customer info saw it.</summary>
		static Purchase LatestOf (nint customerInfo, nint productId) =>
			(Field (customerInfo, "purchases") as List<Purchase>)?.LastOrDefault (p => p.Product.Identifier == CFString.FromHandle (productId));

		/// <summary>An entitlement: active while one of its products' purchases is; dates from its active purchase that lasts longest, else its latest, nil without one.</summary>
		static nint Entitlement (Entitlement e, List<Purchase> bought)
		{
			var mine = bought.Where (p => e.Products.Contains (p.Product.Identifier)).ToList ();
			var latest = mine.Where (p => p.IsActive).MaxBy (p => p.Expires ?? DateTime.MaxValue) ?? mine.LastOrDefault ();
			return Objc.New ("RCEntitlementInfo", new Fields {
				["isActive"] = latest?.IsActive == true,
				["latestPurchaseDate"] = Date (latest?.Date),
				["expirationDate"] = Date (latest?.Expires),
				["productIdentifier"] = Str (latest?.Product.Identifier ?? e.Products.FirstOrDefault () ?? ""),
			});
		}

		/// <summary>A subscription as of its latest purchase, with the price paid.</summary>
		static nint Subscription (Purchase first, Purchase latest, User user)
		{
			var p = latest.Product;
			var price = Objc.New ("RCProductPaidPrice", new Fields {
				["currency"] = Str (p.Currency), ["amount"] = (double) p.Price,
			});
			// Store, period type and ownership type are always 0 and isSandbox always false, and
			// the price is the product's list price; the real SDK takes each of these from the
			// subscription's own transaction.
			return Objc.New ("RCSubscriptionInfo", new Fields {
				["productIdentifier"] = Str (p.Identifier),
				["store"] = (nint) 0,
				["displayName"] = Str (p.Title),
				["periodType"] = (nint) 0,
				["purchaseDate"] = Date (latest.Date),
				["originalPurchaseDate"] = Date (first.Date),
				["expiresDate"] = Date (latest.Expires),
				["price"] = price,
				["ownershipType"] = (nint) 0,
				["storeTransactionId"] = Str (latest.TransactionId),
				["isSandbox"] = false,
				["willRenew"] = latest.IsActive && ProductType (p) == 3,
				["isActive"] = latest.IsActive,
				["managementURL"] = Url (user.ManagementUrl),
			});
		}

		/// <summary>The store transaction of a purchase, one for each.</summary>
		public static nint Transaction (Purchase p) => Once (p, () => Objc.New ("RCStoreTransaction", new Fields {
			["productIdentifier"] = Str (p.Product.Identifier),
			["purchaseDate"] = Date (p.Date),
			["quantity"] = (nint) 1,
		}));
	}
}
