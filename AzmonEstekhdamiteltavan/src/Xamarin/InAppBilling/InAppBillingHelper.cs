using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Com.Android.Vending.Billing;
using AzmonEstekhdami_teltavan.com;

namespace Xamarin.InAppBilling
{
    /// <summary>
    /// The billing operations of IInAppBillingHelper, each done through the store's IInAppBillingService.
    /// </summary>
    public class InAppBillingHelper : IInAppBillingHelper
    {
        public const int ApiVersion = 3;
        public const int PurchaseRequestCode = 1001;

        Activity _activity;
        IInAppBillingService _service;

        public InAppBillingHelper(Activity activity, IInAppBillingService service)
        {
            _activity = activity;
            _service = service;
        }

        public Task<IList<Product>> QueryInventoryAsync(IList<string> skuList, string itemType)
        {
            return Task.Run(() =>
            {
                var query = new Bundle();
                query.PutStringArrayList("ITEM_ID_LIST", skuList);
                var details = _service.GetSkuDetails(ApiVersion, _activity.PackageName, itemType, query);
                if (details.GetInt("RESPONSE_CODE") != BillingResult.OK)
                    return (IList<Product>)new List<Product>();
                return details.GetStringArrayList("DETAILS_LIST").Select(Product.FromJson).ToList();
            });
        }

        /// <summary>
        /// Asks the store for its purchase screen and starts it; the store's answer comes back to the
        /// activity's OnActivityResult with PurchaseRequestCode.
        /// </summary>
        public void LaunchPurchaseFlow(string sku, string itemType, string payload)
        {
            var buyIntentBundle = _service.GetBuyIntent(ApiVersion, _activity.PackageName, sku, itemType, payload);
            int response = buyIntentBundle.GetInt("RESPONSE_CODE");
            if (response != BillingResult.OK)
                throw new Java.Lang.Throwable("The store refused the purchase of " + sku + ": response " + response);
            var pendingIntent = (PendingIntent)buyIntentBundle.GetParcelable("BUY_INTENT");
            _activity.StartIntentSenderForResult(pendingIntent.IntentSender, PurchaseRequestCode, new Intent(), 0, 0, 0);
        }

        /// <summary>
        /// The store's answer to the purchase flow comes back to the activity, which reads its result code
        /// and records a bought item itself; the helper keeps nothing of it.
        /// </summary>
        public void HandleActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        public IList<Purchase> GetPurchases(string itemType)
        {
            var purchases = new List<Purchase>();
            string continuationToken = null;
            do
            {
                var ownedItems = _service.GetPurchases(ApiVersion, _activity.PackageName, itemType, continuationToken);
                if (ownedItems.GetInt("RESPONSE_CODE") != BillingResult.OK)
                    break;
                purchases.AddRange(ownedItems.GetStringArrayList("INAPP_PURCHASE_DATA_LIST").Select(Purchase.FromJson));
                continuationToken = ownedItems.GetString("INAPP_CONTINUATION_TOKEN");
            } while (continuationToken != null);
            return purchases;
        }

        public bool ConsumePurchase(Purchase purchase)
        {
            return ConsumePurchase(purchase.PurchaseToken);
        }

        public bool ConsumePurchase(string token)
        {
            return _service.ConsumePurchase(ApiVersion, _activity.PackageName, token) == BillingResult.OK;
        }
    }
}
