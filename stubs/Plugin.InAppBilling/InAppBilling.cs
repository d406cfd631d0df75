// Stand-in for Plugin.InAppBilling, the phone's app store. There is no store here: it answers as
// a store does for a user who has paid nothing (no purchases; a purchase is not completed). Only a
// test's own call may change that, through the members of InAppBillingStandIn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Plugin.InAppBilling
{
    public enum ItemType
    {
        InAppPurchase
    }

    public enum PurchaseState
    {
        Purchased
    }

    public enum PurchaseError
    {
        UserCancelled,
        AlreadyOwned
    }

    public class InAppBillingPurchaseException : Exception
    {
        public InAppBillingPurchaseException(PurchaseError error) : base(error.ToString())
        {
            PurchaseError = error;
        }

        public PurchaseError PurchaseError { get; }
    }

    public class InAppBillingPurchase
    {
        public string Id { get; set; }
        public string ProductId { get; set; }
        public string PurchaseToken { get; set; }
        public PurchaseState State { get; set; }
    }

    public class InAppBillingProduct
    {
        public string LocalizedPrice { get; set; }
    }

    public static class CrossInAppBilling
    {
        public static InAppBillingStandIn Current { get; } = new InAppBillingStandIn();
    }

    public class InAppBillingStandIn
    {
        /// <summary>Whether ConnectAsync succeeds; a test may set it false.</summary>
        public bool CanConnect { get; set; } = true;

        /// <summary>Purchases the store holds for this user: none unless a test adds one.</summary>
        public List<InAppBillingPurchase> Purchases { get; } = new List<InAppBillingPurchase>();

        /// <summary>A store error for PurchaseAsync to throw; a test may set it.</summary>
        public PurchaseError? PurchaseFailure { get; set; }

        public Task<bool> ConnectAsync(bool enablePendingPurchases = true) => Task.FromResult(CanConnect);

        public Task DisconnectAsync() => Task.CompletedTask;

        public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType) =>
            Task.FromResult<IEnumerable<InAppBillingPurchase>>(Purchases.ToList());

        /// <summary>The user pays nothing here, so the purchase is not completed (null).</summary>
        public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType)
        {
            Console.WriteLine($"[store] purchase asked for {productId}: not completed");
            if (PurchaseFailure.HasValue)
                throw new InAppBillingPurchaseException(PurchaseFailure.Value);
            return Task.FromResult<InAppBillingPurchase>(null);
        }

        public Task<bool> FinalizePurchaseAsync(params string[] purchaseTokens) => Task.FromResult(true);

        /// <summary>The price tier is the last three digits of the product id, e.g. 299 is $2.99; an id
        /// without them has no product.</summary>
        public Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds) =>
            Task.FromResult(productIds.Where(id => id != null && id.Length > 3 && id.Substring(id.Length - 3).All(char.IsDigit))
                .Select(id => new InAppBillingProduct { LocalizedPrice = "$" + id[id.Length - 3] + "." + id.Substring(id.Length - 2) }));
    }
}
