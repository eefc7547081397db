using System;
using Android.App;
using Android.Content;
using Android.OS;
using Com.Android.Vending.Billing;
using AzmonEstekhdami_teltavan.com;

namespace Xamarin.InAppBilling
{
    /// <summary>
    /// Binds the store's billing service and, once the store answers that billing is supported, hands out
    /// the helper and raises OnConnected. The public key is kept as given; no purchase is checked against it
    /// here, and none passes without the store's answer.
    /// </summary>
    public class InAppBillingServiceConnection : Java.Lang.Object, IServiceConnection
    {
        const string ServiceAction = "ir.cafebazaar.pardakht.InAppBillingService.BIND";
        const string StorePackage = "com.farsitel.bazaar";
        const string ServiceDescriptor = "com.android.vending.billing.IInAppBillingService";

        Activity _activity;
        string _publicKey;

        public event EventHandler OnConnected;

        public InAppBillingServiceConnection(Activity activity, string publicKey)
        {
            _activity = activity;
            _publicKey = publicKey;
        }

        public IInAppBillingHelper BillingHelper { get; private set; }

        public void Connect()
        {
            var serviceIntent = new Intent(ServiceAction);
            serviceIntent.SetPackage(StorePackage);
            _activity.BindService(serviceIntent, this, Bind.AutoCreate);
        }

        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            // The store runs its service in its own process on a device; here, as for a local service,
            // the binder hands out the service itself.
            var billingService = (IInAppBillingService)service.QueryLocalInterface(ServiceDescriptor);
            if (billingService.IsBillingSupported(InAppBillingHelper.ApiVersion, _activity.PackageName, ItemType.InApp) != BillingResult.OK)
                return;
            BillingHelper = new InAppBillingHelper(_activity, billingService);
            OnConnected?.Invoke(this, EventArgs.Empty);
        }

        public void OnServiceDisconnected(ComponentName name)
        {
            BillingHelper = null;
        }
    }

    public static class ItemType
    {
        public const string InApp = "inapp";
    }

    /// <summary>The store's response code for success.</summary>
    public static class BillingResult
    {
        public const int OK = 0;
    }
}
