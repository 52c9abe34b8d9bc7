/*
 * Records what the SDK tells the delegate: every customer-info update, the last promoted product
 * with its start handler, and how many times price consent was asked, answering each time with
 * Consent.
 */
using System.Collections.Generic;

namespace Maui.FenmeVel.iOS.Tests {
	/// <summary>An app's delegate: it keeps what the SDK tells it.</summary>
	class Listener : RCPurchasesDelegate {
		public readonly List<RCCustomerInfo> Updates = new ();
		public RCStoreProduct Promoted;
		public StartPurchaseHandler StartPurchase;
		public bool Consent;
		public int ConsentAsked;

		public override void ReceivedUpdatedCustomerInfo (RCPurchases purchases, RCCustomerInfo customerInfo) => Updates.Add (customerInfo);

		public override void ReadyForPromotedProduct (RCPurchases purchases, RCStoreProduct product, StartPurchaseHandler startPurchase)
		{
			Promoted = product;
			StartPurchase = startPurchase;
		}

		public override bool ShouldShowPriceConsent {
			get {
				// Counted on every read, so tests can see how often the SDK asked.
				ConsentAsked++;
				return Consent;
			}
		}
	}
}
