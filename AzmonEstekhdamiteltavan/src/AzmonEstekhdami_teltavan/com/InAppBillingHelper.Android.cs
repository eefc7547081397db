/*
 * Contract for billing work on Xamarin.InAppBilling types: query products for SKUs, launch a
 * purchase, take Activity result arguments, list purchases per item type, and consume by Purchase
 * or token.
 */
using Xamarin.InAppBilling;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using System.Threading.Tasks;


namespace AzmonEstekhdami_teltavan.com
{
    public interface IInAppBillingHelper
    {
        Task<IList<Product>> QueryInventoryAsync(IList<string> skuList, string itemType);
        void LaunchPurchaseFlow(string sku, string itemType, string payload);
        void HandleActivityResult(int requestCode, Result resultCode, Intent data);
        IList<Purchase> GetPurchases(string itemType);
        bool ConsumePurchase(Purchase purchase);
        bool ConsumePurchase(string token);
    }

}
