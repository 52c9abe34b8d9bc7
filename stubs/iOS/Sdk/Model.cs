// Stand-in for the native purchases SDK (a billing service, which answers unpaid): its state, the
// catalogue it serves, and the users and purchases it keeps.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace Sdk {
	/// <summary>The products, offerings, entitlements, storefront and virtual currencies the store serves,
	/// read from the JSON file that the environment variable PURCHASES_CATALOGUE names.</summary>
	sealed class Catalogue {
		public const string Variable = "PURCHASES_CATALOGUE";

		public List<Product> Products { get; set; } = new ();
		public List<Offering> Offerings { get; set; } = new ();
		public string CurrentOffering { get; set; }
		public List<Entitlement> Entitlements { get; set; } = new ();
		public Storefront Storefront { get; set; }
		public List<VirtualCurrency> VirtualCurrencies { get; set; } = new ();

		public static Catalogue Load ()
		{
			var path = Environment.GetEnvironmentVariable (Variable);
			if (string.IsNullOrEmpty (path) || !File.Exists (path))
				return new Catalogue ();
			return JsonSerializer.Deserialize<Catalogue> (File.ReadAllText (path), new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
		}

		public Product Product (string id) => Products.FirstOrDefault (p => p.Identifier == id);
	}

	sealed class Product {
		public string Identifier { get; set; }
		public string Title { get; set; }
		public string Description { get; set; }
		public decimal Price { get; set; }
		public string Currency { get; set; } = "USD";
		/// <summary>consumable, nonConsumable, nonRenewableSubscription or autoRenewableSubscription.</summary>
		public string Type { get; set; } = "consumable";
		/// <summary>ISO 8601 period such as P1W, P1M, P1Y; null for a product that is no subscription.</summary>
		public string Period { get; set; }
		public string Group { get; set; }
		public Discount IntroductoryDiscount { get; set; }
		public List<Discount> PromotionalDiscounts { get; set; } = new ();
		public List<Discount> WinBackDiscounts { get; set; } = new ();
		/// <summary>For a subscription paid in installments over a commitment: their number and billing plan.</summary>
		public Installments Installments { get; set; }
		/// <summary>Virtual currency amounts a purchase grants, by currency code.</summary>
		public Dictionary<string, long> Grants { get; set; } = new ();
		public bool IsSubscription => Period is not null;
	}

	sealed class Discount {
		public string Identifier { get; set; }
		public decimal Price { get; set; }
		/// <summary>payAsYouGo, payUpFront or freeTrial.</summary>
		public string PaymentMode { get; set; } = "freeTrial";
		public string Period { get; set; } = "P1W";
		public int NumberOfPeriods { get; set; } = 1;
	}

	sealed class Installments {
		/// <summary>How many periods the commitment lasts, one installment (the product's price) each.</summary>
		public int Count { get; set; }
		/// <summary>monthly or upFront (RCBillingPlanType).</summary>
		public string BillingPlan { get; set; } = "monthly";
	}

	sealed class Offering {
		public string Identifier { get; set; }
		public string Description { get; set; }
		public List<Package> Packages { get; set; } = new ();
	}

	sealed class Package {
		public string Identifier { get; set; }
		/// <summary>A name of RCPackageType: lifetime, annual, sixMonth, threeMonth, twoMonth, monthly, weekly, custom.</summary>
		public string Type { get; set; } = "custom";
		public string Product { get; set; }
	}

	sealed class Entitlement {
		public string Identifier { get; set; }
		public List<string> Products { get; set; } = new ();
	}

	sealed class Storefront {
		public string CountryCode { get; set; }
		public string Identifier { get; set; }
	}

	sealed class VirtualCurrency {
		public string Code { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
	}

	sealed class User {
		public string Id;
		public bool Anonymous;
		public DateTime FirstSeen = DateTime.UtcNow;
		public readonly List<Purchase> Purchases = new ();
		public readonly Dictionary<string, string> Attributes = new ();

		public IEnumerable<Purchase> Active => Purchases.Where (p => p.IsActive);

		/// <summary>Where the user manages subscriptions: only a user with an active subscription has one.</summary>
		public string ManagementUrl => Active.Any (p => p.Product.IsSubscription) ? "https://apps.apple.com/account/subscriptions" : null;
	}

	sealed class Purchase {
		public string TransactionId;
		public Product Product;
		public DateTime Date;
		/// <summary>Purchase date plus the period, for a subscription.</summary>
		public DateTime? Expires;
		public bool Refunded;

		public bool IsActive => !Refunded && (Expires is null || Expires > DateTime.UtcNow);
	}

	// The state the native objects of the SDK's classes hold, shared by the classes that read it.
	sealed class ProductState { public Product Product; }
	sealed class PackageState { public Package Package; public Product Product; public string Offering; }
	sealed class PurchaseParamsState { public Product Product; public PackageState Package; public Discount PromotionalOffer; public Discount WinBackOffer; }
	sealed class DiscountState { public Discount Discount; public Product Product; public int Type; }

	/// <summary>The SDK's process-wide state.</summary>
	static class Store {
		/// <summary>Whether the store approves purchases. A billing stand-in answers unpaid: only code among the tests sets this.</summary>
		internal static bool ApprovesPurchases;

		public static Catalogue Catalogue = new ();
		public static readonly Dictionary<string, User> Users = new ();
		public static User CurrentUser;
		/// <summary>The configured RCEntitlementVerificationMode (0 disabled, 1 informational, 2 enforced).</summary>
		public static long VerificationMode;
	}
}
