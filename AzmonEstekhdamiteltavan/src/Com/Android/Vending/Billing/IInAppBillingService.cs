/*
 * Binder interface (it extends IInterface) for the in-app billing service; all five calls take an
 * API version and package name, and three return a Bundle.
 */
using Android.Content;
using Android.OS;

namespace Com.Android.Vending.Billing
{
	public interface IInAppBillingService : IInterface 
	{
		int IsBillingSupported (int apiVersion, string packageName, string type);

		Bundle GetSkuDetails (int apiVersion, string packageName, string type, Bundle skusBundle);

		Bundle GetBuyIntent (int apiVersion, string packageName, string sku, string type, string developerPayload);

		Bundle GetPurchases (int apiVersion, string packageName, string type, string continuationToken);

		int ConsumePurchase (int apiVersion, string packageName, string purchaseToken);

	}
}
