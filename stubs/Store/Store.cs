// Stand-in for the store app (package com.farsitel.bazaar) on the stand-in device: not rebuilt. It opens
// its pages for the app's bazaar:// intents, and its billing service (bound by the BIND action) implements
// the app's own IInAppBillingService. It answers unpaid: a purchase ends cancelled and records nothing,
// unless a test's own call sets Pays.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Android.App;
using Android.Content;
using Android.OS;
using Com.Android.Vending.Billing;

namespace StandIn.Store
{
    public class Store : InstalledApp
    {
        public const string PackageName = "com.farsitel.bazaar";
        public const string BindAction = "ir.cafebazaar.pardakht.InAppBillingService.BIND";
        const string PurchaseAction = "com.farsitel.bazaar.PURCHASE";

        // Response codes of the billing API.
        const int Ok = 0, UserCanceled = 1, BillingUnavailable = 3, ItemUnavailable = 4, DeveloperError = 5, ItemAlreadyOwned = 7, ItemNotOwned = 8;

        /// <summary>The products on sale: sku to title and price.</summary>
        readonly Dictionary<string, (string Title, string Price)> catalogue = new()
        {
            ["goleverestekhdam"] = ("نسخه طلایی آزمون استخدامی", "50000 ریال"),
        };

        /// <summary>Purchases not yet consumed, as their purchase data.</summary>
        readonly List<Dictionary<string, object>> owned = new();

        /// <summary>Whether a purchase is paid; only a test sets it.</summary>
        public bool Pays { get; set; }

        public override string Package => PackageName;

        public override IBinder OnBind(Intent intent) => intent.Action == BindAction ? new BillingService(this) : null;

        public override (Result, Intent) Open(Intent intent)
        {
            // In this stub any bazaar: intent ends Ok at once, with no page shown and no result
            // intent, where the real store opens the requested page.
            if (intent.Data?.Scheme == "bazaar") return (Result.Ok, null);
            if (intent.Action != PurchaseAction) throw new ActivityNotFoundException("No Activity found to handle " + intent);
            if (!Pays) return (Result.Canceled, new Intent().PutExtra("RESPONSE_CODE", UserCanceled));
            var purchase = new Dictionary<string, object>
            {
                ["orderId"] = Guid.NewGuid().ToString("N"),
                ["packageName"] = intent.GetStringExtra("packageName"),
                ["productId"] = intent.GetStringExtra("sku"),
                ["purchaseTime"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                ["purchaseState"] = 0,
                ["developerPayload"] = intent.GetStringExtra("payload"),
                ["purchaseToken"] = Guid.NewGuid().ToString("N"),
            };
            owned.Add(purchase);
            // The signature is an empty string in this stub; the real store returns a signature of
            // the purchase data.
            return (Result.Ok, new Intent().PutExtra("RESPONSE_CODE", Ok)
                .PutExtra("INAPP_PURCHASE_DATA", JsonSerializer.Serialize(purchase)).PutExtra("INAPP_DATA_SIGNATURE", ""));
        }

        IEnumerable<Dictionary<string, object>> OwnedBy(string packageName) => owned.Where(p => (string)p["packageName"] == packageName);

        static Bundle Response(int code)
        {
            var bundle = new Bundle();
            bundle.PutInt("RESPONSE_CODE", code);
            return bundle;
        }

        class BillingService : Binder, IInAppBillingService
        {
            readonly Store store;

            public BillingService(Store store)
            {
                this.store = store;
                AttachInterface(this, "com.android.vending.billing.IInAppBillingService");
            }

            public IBinder AsBinder() => this;

            public int IsBillingSupported(int apiVersion, string packageName, string type) =>
                apiVersion >= 3 && type == "inapp" ? Ok : BillingUnavailable;

            public Bundle GetSkuDetails(int apiVersion, string packageName, string type, Bundle skusBundle)
            {
                var skus = skusBundle.GetStringArrayList("ITEM_ID_LIST");
                if (skus == null) return Response(DeveloperError);
                var bundle = Response(Ok);
                bundle.PutStringArrayList("DETAILS_LIST", skus.Where(store.catalogue.ContainsKey).Select(sku => JsonSerializer.Serialize(new Dictionary<string, string>
                {
                    ["productId"] = sku, ["type"] = type, ["price"] = store.catalogue[sku].Price, ["title"] = store.catalogue[sku].Title, ["description"] = store.catalogue[sku].Title,
                })).ToList());
                return bundle;
            }

            public Bundle GetBuyIntent(int apiVersion, string packageName, string sku, string type, string developerPayload)
            {
                if (!store.catalogue.ContainsKey(sku)) return Response(ItemUnavailable);
                if (store.OwnedBy(packageName).Any(p => (string)p["productId"] == sku)) return Response(ItemAlreadyOwned);
                var purchase = new Intent(PurchaseAction).SetPackage(PackageName)
                    .PutExtra("packageName", packageName).PutExtra("sku", sku).PutExtra("payload", developerPayload);
                var bundle = Response(Ok);
                bundle.PutParcelable("BUY_INTENT", PendingIntent.GetActivity(Application.Context, 0, purchase, PendingIntentFlags.UpdateCurrent));
                return bundle;
            }

            public Bundle GetPurchases(int apiVersion, string packageName, string type, string continuationToken)
            {
                var mine = store.OwnedBy(packageName).ToList();
                var bundle = Response(Ok);
                bundle.PutStringArrayList("INAPP_PURCHASE_ITEM_LIST", mine.Select(p => (string)p["productId"]).ToList());
                bundle.PutStringArrayList("INAPP_PURCHASE_DATA_LIST", mine.Select(p => JsonSerializer.Serialize(p)).ToList());
                bundle.PutStringArrayList("INAPP_DATA_SIGNATURE_LIST", mine.Select(p => "").ToList());
                return bundle;
            }

            public int ConsumePurchase(int apiVersion, string packageName, string purchaseToken) =>
                store.owned.RemoveAll(p => (string)p["packageName"] == packageName && (string)p["purchaseToken"] == purchaseToken) > 0 ? Ok : ItemNotOwned;
        }
    }
}
