// Stand-in for the native purchases SDK's product classes: offerings, packages, products, discounts, offers, SK1 objects.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using CoreFoundation;
using Foundation;
using ObjCRuntime;

namespace Sdk {
	static partial class Objects {
		/// <summary>Where each SK1 object came from: its product, or its discount's state.</summary>
		static readonly Dictionary<nint, object> skOrigins = new ();
		/// <summary>The signed data of each promotional offer, made with it for the user of that moment.</summary>
		static readonly Dictionary<nint, nint> signedData = new ();
		static readonly Product none = new () { Identifier = "", Title = "", Description = "" };

		static void RegisterProducts ()
		{
			Objc.DefineClass ("RCOfferings")
				.Def ("objectForKeyedSubscript:", (nint self, nint key) => Entry (self, "all", key))
				.Getters ("current", "all");
			Objc.DefineClass ("RCOffering").Getters ("identifier", "serverDescription", "availablePackages");
			Objc.DefineClass ("RCPackage")
				.Def ("identifier", (nint self) => Str (PackageIn (self)?.Package.Identifier))
				.Def ("packageType", (nint self) => PackageType (PackageIn (self)?.Package.Type))
				.Def ("storeProduct", (nint self) => PackageIn (self) is PackageState s ? StoreProduct (s.Product) : 0)
				.Def ("presentedOfferingContext", (nint self) => Objc.New ("RCPresentedOfferingContext", new Fields { ["offeringIdentifier"] = Str (PackageIn (self)?.Offering) }));
			Objc.DefineClass ("RCPresentedOfferingContext").Getters ("offeringIdentifier");
			Objc.DefineClass ("RCTargetingContext")
				.Def ("initWithRevision:ruleId:", (nint self, nint revision, nint rule) => Init (self, new Fields { ["revision"] = revision, ["ruleId"] = rule }))
				.Getters ("revision", "ruleId");
			Objc.DefineClass ("RCStoreProduct")
				.Def ("initWithSk1Product:", (nint self, nint sk) => Init (self, new ProductState { Product = ProductOf (sk) }))
				.Def ("productIdentifier", (nint self) => Str (ProductIn (self).Identifier))
				.Def ("id", (nint self) => Str (ProductIn (self).Identifier))
				.Def ("localizedTitle", (nint self) => Str (ProductIn (self).Title))
				.Def ("localizedDescription", (nint self) => Str (ProductIn (self).Description))
				.Def ("currencyCode", (nint self) => Str (ProductIn (self).Currency))
				.Def ("price", (nint self) => Decimal (ProductIn (self).Price))
				.Def ("localizedPriceString", (nint self) => Str (Format (ProductIn (self).Price, ProductIn (self).Currency)))
				.Def ("priceLocale", (nint self) => Locale (ProductIn (self).Currency))
				.Def ("priceFormatter", (nint self) => Objc.New ("NSNumberFormatter", LocaleId (CultureOfCurrency (ProductIn (self).Currency))))
				.Def ("pricePerDay", (nint self) => PerPeriod (ProductIn (self), 365, false))
				.Def ("pricePerWeek", (nint self) => PerPeriod (ProductIn (self), 365 / 7m, false))
				.Def ("pricePerMonth", (nint self) => PerPeriod (ProductIn (self), 12, false))
				.Def ("pricePerYear", (nint self) => PerPeriod (ProductIn (self), 1, false))
				.Def ("localizedPricePerDay", (nint self) => PerPeriod (ProductIn (self), 365, true))
				.Def ("localizedPricePerWeek", (nint self) => PerPeriod (ProductIn (self), 365 / 7m, true))
				.Def ("localizedPricePerMonth", (nint self) => PerPeriod (ProductIn (self), 12, true))
				.Def ("localizedPricePerYear", (nint self) => PerPeriod (ProductIn (self), 1, true))
				.Def ("subscriptionPeriod", (nint self) => Period (ProductIn (self).Period))
				.Def ("subscriptionGroupIdentifier", (nint self) => Str (ProductIn (self).Group))
				.Def ("introductoryDiscount", (nint self) => ProductIn (self).IntroductoryDiscount is Discount d ? Discount (ProductIn (self), d, 0) : 0)
				.Def ("introductoryPrice", (nint self) => ProductIn (self).IntroductoryDiscount is Discount d ? SkDiscount (ProductIn (self), d, 0) : 0)
				.Def ("localizedIntroductoryPriceString", (nint self) => ProductIn (self).IntroductoryDiscount is Discount d ? Str (Format (d.Price, ProductIn (self).Currency)) : 0)
				.Def ("discounts", (nint self) => Array (ProductIn (self).PromotionalDiscounts.Select (d => Discount (ProductIn (self), d, 1))))
				.Def ("installmentsInfo", (nint self) => InstallmentsInfo (ProductIn (self)))
				.Def ("productType", (nint self) => ProductType (ProductIn (self)))
				.Def ("productCategory", (nint self) => (nint) (ProductType (ProductIn (self)) >= 2 ? 0 : 1))
				.Def ("isFamilyShareable", (nint self) => (byte) 0)
				.Def ("sk1Product", (nint self) => SkProduct (ProductIn (self)));
			Objc.DefineClass ("RCStoreProductDiscount")
				.Def ("offerIdentifier", (nint self) => Str (DiscountIn (self).Discount.Identifier))
				.Def ("paymentMode", (nint self) => PaymentMode (DiscountIn (self).Discount.PaymentMode))
				.Def ("numberOfPeriods", (nint self) => (nint) DiscountIn (self).Discount.NumberOfPeriods)
				.Def ("type", (nint self) => (nint) DiscountIn (self).Type)
				.Def ("sk1Discount", (nint self) => SkDiscount (DiscountIn (self).Product, DiscountIn (self).Discount, DiscountIn (self).Type));
			Objc.DefineClass ("RCSubscriptionPeriod").Getters ("value", "unit", "numberOfUnits");
			Objc.DefineClass ("RCInstallmentsInfo")
				.Def ("initWithCommitmentInstallmentsCount:commitmentInstallmentPeriod:installmentBillingPrice:installmentBillingDisplayPrice:commitmentTotalPeriod:commitmentTotalPrice:commitmentTotalDisplayPrice:billingPlanType:",
					(nint self, nint count, nint period, NSDecimal price, nint display, nint totalPeriod, NSDecimal totalPrice, nint totalDisplay, nint plan) => Init (self, new Fields {
						["commitmentInstallmentsCount"] = count, ["commitmentInstallmentPeriod"] = period,
						["installmentBillingPrice"] = (decimal) price, ["installmentBillingDisplayPrice"] = display,
						["commitmentTotalPeriod"] = totalPeriod, ["commitmentTotalPrice"] = (decimal) totalPrice,
						["commitmentTotalDisplayPrice"] = totalDisplay, ["billingPlanType"] = plan,
					}))
				.Getters ("commitmentInstallmentsCount", "commitmentInstallmentPeriod", "installmentBillingDisplayPrice", "commitmentTotalPeriod", "commitmentTotalDisplayPrice", "billingPlanType")
				.Decimals ("installmentBillingPrice", "commitmentTotalPrice");
			Objc.DefineClass ("RCPromotionalOffer")
				.Def ("discount", (nint self) => Discount (DiscountIn (self).Product, DiscountIn (self).Discount, 1))
				.Def ("signedData", (nint self) => { lock (gate) return signedData.GetValueOrDefault (self); });
			Objc.DefineClass ("RCPromotionalOfferSignedData").Getters ("identifier", "signature");
			Objc.DefineClass ("RCWinBackOffer")
				.Def ("discount", (nint self) => Discount (DiscountIn (self).Product, DiscountIn (self).Discount, 2));
		}

		/// <summary>The installments of a product with a commitment: its price each period, the total over the commitment.</summary>
		static nint InstallmentsInfo (Product p) => p.Installments is not Installments i || ParsePeriod (p.Period) is not (int count, int unit) ? 0 : Once (i, () => {
			var total = p.Price * i.Count;
			var plan = Objc.SendHandle (Objc.FindClass ("RCBillingPlanType").Handle, i.BillingPlan == "upFront" ? "RCUpFront" : "RCMonthly");
			return Objc.New ("RCInstallmentsInfo", new Fields {
				["commitmentInstallmentsCount"] = (nint) i.Count, ["commitmentInstallmentPeriod"] = Period (p.Period),
				["installmentBillingPrice"] = p.Price, ["installmentBillingDisplayPrice"] = Str (Format (p.Price, p.Currency)),
				["commitmentTotalPeriod"] = Period ($"P{count * i.Count}{p.Period [^1]}"), ["commitmentTotalPrice"] = total,
				["commitmentTotalDisplayPrice"] = Str (Format (total, p.Currency)), ["billingPlanType"] = plan,
			});
		});

		static Product ProductIn (nint self) => Objc.State<ProductState> (self)?.Product ?? none;

		static DiscountState DiscountIn (nint self) => Objc.State<DiscountState> (self);

		static PackageState PackageIn (nint self) => Objc.State<PackageState> (self);

		/// <summary>The catalogue's offerings, made once for each catalogue.</summary>
		public static nint Offerings () => Once (Store.Catalogue, () => {
			var cat = Store.Catalogue;
			var all = cat.Offerings.Select (o => (o.Identifier, Objc.New ("RCOffering", new Fields {
				["identifier"] = Str (o.Identifier),
				["serverDescription"] = Str (o.Description ?? ""),
				["availablePackages"] = Array (o.Packages.Where (k => cat.Product (k.Product) is not null)
					.Select (k => Objc.New ("RCPackage", new PackageState { Package = k, Product = cat.Product (k.Product), Offering = o.Identifier }))),
			}))).ToList ();
			return Objc.New ("RCOfferings", new Fields {
				["current"] = all.FirstOrDefault (o => o.Identifier == cat.CurrentOffering).Item2,
				["all"] = Dictionary (all),
			});
		});

		/// <summary>The store product of a catalogue product, one native object for each.</summary>
		public static nint StoreProduct (Product p) => p is null ? 0 : Once (p, () => Objc.New ("RCStoreProduct", new ProductState { Product = p }));

		/// <summary>The product behind an RCStoreProduct (also one made from an SK1 product), an RCPackage or an SKProduct.</summary>
		public static Product ProductOf (nint handle)
		{
			if (Objc.State<ProductState> (handle) is ProductState s)
				return s.Product;
			if (PackageIn (handle) is PackageState k)
				return k.Product;
			lock (gate)
				if (skOrigins.GetValueOrDefault (handle) is Product p)
					return p;
			return Objc.State<Dictionary<string, nint>> (handle) is { } sk && sk.TryGetValue ("productIdentifier", out var id) ? Store.Catalogue.Product (CFString.FromHandle (id)) : null;
		}

		/// <summary>The discount behind an RCStoreProductDiscount, RCPromotionalOffer, RCWinBackOffer or SKProductDiscount.</summary>
		public static DiscountState DiscountOf (nint handle)
		{
			lock (gate)
				return DiscountIn (handle) ?? skOrigins.GetValueOrDefault (handle) as DiscountState;
		}

		/// <summary>An RCStoreProductDiscount of a product (type: introductory 0, promotional 1, win-back 2), one for each.</summary>
		public static nint Discount (Product p, Discount d, int type) => Once ((p, d, type), () => Objc.New ("RCStoreProductDiscount", new DiscountState { Product = p, Discount = d, Type = type }));

		/// <summary>A promotional offer for the current user, with its signed data.</summary>
		public static nint PromotionalOffer (Product p, Discount d)
		{
			var (_, _, signature, _) = Sign (p, d);
			var offer = Objc.New ("RCPromotionalOffer", new DiscountState { Product = p, Discount = d, Type = 1 });
			lock (gate)
				signedData [offer] = Objc.New ("RCPromotionalOfferSignedData", new Fields { ["identifier"] = Str (d.Identifier), ["signature"] = Str (signature) });
			return offer;
		}

		/// <summary>StoreKit's payment discount for a promotional offer, signed for the current user.</summary>
		public static nint PaymentDiscount (Product p, Discount d)
		{
			var (key, nonce, signature, timestamp) = Sign (p, d);
			return Objc.New ("SKPaymentDiscount", new Dictionary<string, nint> {
				["identifier"] = Str (d.Identifier),
				["keyIdentifier"] = Str (key),
				["nonce"] = Str (nonce),
				["signature"] = Str (signature),
				["timestamp"] = Number (timestamp),
			});
		}

		public static nint WinBackOffer (Product p, Discount d) => Objc.New ("RCWinBackOffer", new DiscountState { Product = p, Discount = d, Type = 2 });

		/// <summary>An offer's signature: a key named after the subscription group, a nonce and a signature from the user, the offer and the time.</summary>
		static (string key, string nonce, string signature, long timestamp) Sign (Product p, Discount d)
		{
			var timestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ();
			var user = Store.CurrentUser?.Id ?? "";
			var key = Hash ("key|" + (p.Group ?? p.Identifier)) [..10].ToUpperInvariant ();
			var nonce = new Guid (SHA256.HashData (Encoding.UTF8.GetBytes ($"{user}|{d.Identifier}|{timestamp}")) [..16]).ToString ();
			return (key, nonce, Hash ($"{key}|{p.Identifier}|{d.Identifier}|{user}|{nonce}|{timestamp}"), timestamp);
		}

		static string Hash (string s) => Convert.ToHexStringLower (SHA256.HashData (Encoding.UTF8.GetBytes (s)));

		/// <summary>StoreKit's SK1 product of a store product, holding its values.</summary>
		static nint SkProduct (Product p) => Once (("sk", p), () => {
			var sk = Objc.New ("SKProduct", new Dictionary<string, nint> {
				["productIdentifier"] = Str (p.Identifier),
				["localizedTitle"] = Str (p.Title),
				["localizedDescription"] = Str (p.Description),
				["price"] = Decimal (p.Price),
				["priceLocale"] = Locale (p.Currency),
				["subscriptionGroupIdentifier"] = Str (p.Group),
				["introductoryPrice"] = p.IntroductoryDiscount is Discount d ? SkDiscount (p, d, 0) : 0,
				["discounts"] = Array (p.PromotionalDiscounts.Select (x => SkDiscount (p, x, 1))),
				["isFamilyShareable"] = Number (0),
			});
			lock (gate)
				skOrigins [sk] = p;
			return sk;
		});

		static nint SkDiscount (Product p, Discount d, int type) => Once (("sk", p, d, type), () => {
			var sk = Objc.New ("SKProductDiscount", new Dictionary<string, nint> {
				["identifier"] = Str (d.Identifier),
				["price"] = Decimal (d.Price),
				["priceLocale"] = Locale (p.Currency),
				["paymentMode"] = Number (PaymentMode (d.PaymentMode)),
				["numberOfPeriods"] = Number (d.NumberOfPeriods),
				["type"] = Number (type),
			});
			lock (gate)
				skOrigins [sk] = new DiscountState { Product = p, Discount = d, Type = type };
			return sk;
		});

		// Product values computed from the catalogue.

		static nint ProductType (Product p) => p.Type?.ToLowerInvariant () switch {
			"nonconsumable" => 1,
			"nonrenewable" or "nonrenewablesubscription" => 2,
			"autorenewable" or "autorenewablesubscription" => 3,
			_ => p.IsSubscription ? 3 : 0,
		};

		static nint PackageType (string type) => type?.ToLowerInvariant () switch {
			"custom" or null => -1,
			"lifetime" => 0,
			"annual" => 1,
			"sixmonth" => 2,
			"threemonth" => 3,
			"twomonth" => 4,
			"monthly" => 5,
			"weekly" => 6,
			_ => -2,
		};

		static nint PaymentMode (string mode) => mode?.ToLowerInvariant () switch {
			"payasyougo" => 0,
			"payupfront" => 1,
			_ => 2,
		};

		/// <summary>An ISO 8601 period (P1W, P3M, P1Y) as number and unit (day 0, week 1, month 2, year 3).</summary>
		static (int count, int unit)? ParsePeriod (string period)
		{
			var m = Regex.Match (period ?? "", @"^P(\d+)([DWMY])$");
			return m.Success ? (int.Parse (m.Groups [1].Value), "DWMY".IndexOf (m.Groups [2].Value [0])) : null;
		}

		/// <summary>An RCSubscriptionPeriod, nil for no period.</summary>
		static nint Period (string period)
		{
			if (ParsePeriod (period) is not (int count, int unit))
				return 0;
			return Objc.New ("RCSubscriptionPeriod", new Fields { ["value"] = (nint) count, ["unit"] = (nint) unit, ["numberOfUnits"] = (nint) count });
		}

		/// <summary>The price for one part of a year (365 days, 52 1/7 weeks, 12 months, 1 year), from the price and the period; nil for a product without one.</summary>
		static nint PerPeriod (Product p, decimal partsOfYear, bool localized)
		{
			if (ParsePeriod (p.Period) is not (int count, int unit))
				return 0;
			decimal periodsPerYear = new [] { 365m, 365 / 7m, 12m, 1m } [unit] / count;
			var amount = Math.Round (p.Price * periodsPerYear / partsOfYear, 2);
			return localized ? Str (Format (amount, p.Currency)) : Decimal (amount);
		}

		// Prices in the product's currency, formatted as in a country that uses it.

		static List<(CultureInfo culture, RegionInfo region)> regions;
		static readonly Dictionary<string, CultureInfo> currencyCultures = new ();

		static List<(CultureInfo culture, RegionInfo region)> Regions ()
		{
			lock (gate)
				return regions ??= CultureInfo.GetCultures (CultureTypes.SpecificCultures)
					.Select (c => { try { return (c, new RegionInfo (c.Name)); } catch (ArgumentException) { return (c, null); } })
					.Where (x => x.Item2 is not null).ToList ();
		}

		static bool IsCountry (RegionInfo r, string code) => code is not null && (r.TwoLetterISORegionName == code.ToUpperInvariant () || r.ThreeLetterISORegionName == code.ToUpperInvariant ());

		/// <summary>A culture of a country using the currency: the storefront's country first, then the one the currency code names, English first, then the country's own language.</summary>
		static CultureInfo CultureOfCurrency (string currency)
		{
			currency ??= "";
			var country = Store.Catalogue.Storefront?.CountryCode;
			lock (gate)
				if (currencyCultures.TryGetValue (currency + "|" + country, out var known))
					return known;
			var culture = Regions ().Where (x => x.region.ISOCurrencySymbol == currency)
				.OrderByDescending (x => IsCountry (x.region, country))
				.ThenByDescending (x => currency.StartsWith (x.region.TwoLetterISORegionName))
				.ThenByDescending (x => x.culture.TwoLetterISOLanguageName == "en")
				.ThenByDescending (x => OwnLanguage (x))
				.Select (x => x.culture).FirstOrDefault () ?? CultureInfo.InvariantCulture;
			lock (gate)
				currencyCultures [currency + "|" + country] = culture;
			return culture;
		}

		static CultureInfo CultureOfCountry (string country) => Regions ().Where (x => IsCountry (x.region, country))
			.OrderByDescending (x => x.culture.TwoLetterISOLanguageName == "en").ThenByDescending (x => OwnLanguage (x)).Select (x => x.culture).FirstOrDefault () ?? CultureInfo.InvariantCulture;

		/// <summary>Whether a culture speaks the language named like its country (fr_FR, de_DE).</summary>
		static bool OwnLanguage ((CultureInfo culture, RegionInfo region) x) => x.culture.TwoLetterISOLanguageName == x.region.TwoLetterISORegionName.ToLowerInvariant ();

		/// <summary>A locale identifier as NSLocale writes it (en_US).</summary>
		static string LocaleId (CultureInfo c) => c.Name.Replace ('-', '_');

		static nint Locale (string currency) => Objc.New ("NSLocale", LocaleId (CultureOfCurrency (currency)));

		static string Format (decimal amount, string currency)
		{
			var culture = CultureOfCurrency (currency);
			if (culture == CultureInfo.InvariantCulture) {
				var nf = (NumberFormatInfo) culture.NumberFormat.Clone ();
				nf.CurrencySymbol = currency + " ";
				return amount.ToString ("C", nf);
			}
			return amount.ToString ("C", culture);
		}
	}
}
