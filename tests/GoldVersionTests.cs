/*
 * Drives the main screen's gold-upgrade button against a store object that the constructor
 * installs on the device. It checks the toasts, the button visibility, the row written to
 * dbGoldVersion.db, and the billing helper's query, list and consume calls. Each test starts the
 * launcher activity itself. The shared store field lets a test set Pays between clicks, so the
 * same button first gives an error and then succeeds.
 */
using System.Linq;
using System.Reflection;
using Android.Views;
using Android.Widget;
using AzmonEstekhdami_teltavan.com;
using StandIn;
using TestEstekhdamiApp;
using Xunit;

namespace Tests
{
    public class GoldVersionTests : DeviceTest
    {
        const string BuyError = "خطایی در هنگام ارتقا به نسخه طلایی رخ داده است. لطفا مجددا تلاش نمایید.";
        const string Bought = "ارتقا به نسخه طلایی با موفقیت انجام شد.";
        /// <summary>
        /// One store per test instance; the tests expect purchases to fail until they set Pays to
        /// true.
        /// </summary>
        readonly StandIn.Store.Store store = new();

        /// <summary>
        /// xUnit builds a new instance for each test, so every test begins with this store
        /// installed; the request-error test removes it by package name.
        /// </summary>
        public GoldVersionTests() => Device.Install(store);

        /// <summary>
        /// Reads from Device.Top, so the result reflects whichever activity was started last.
        /// </summary>
        static ViewStates Visibility(int id) => Device.Top.FindViewById<Button>(id).Visibility;

        [Fact]
        public void BuyingGoldNeedsAPaidPurchaseAndIsShownFromThenOn()
        {
            Device.Start(Device.MainLauncher);
            Device.Click("btnBuyGoldVersion");
            // With Pays still unset, the purchase fails: the error toast shows and the buy button
            // stays visible.
            Assert.Equal(BuyError, Device.Toasts.Last());
            Assert.Equal(ViewStates.Visible, Visibility(Resource.Id.btnBuyGoldVersion));

            store.Pays = true;
            Device.Click("btnBuyGoldVersion");
            Assert.Equal(Bought, Device.Toasts.Last());
            Assert.Equal(ViewStates.Gone, Visibility(Resource.Id.btnBuyGoldVersion));
            Assert.Equal(ViewStates.Visible, Visibility(Resource.Id.btnSuccessfulGoldVersion));
            // The success path must leave exactly one tblGoldVersion row, and its strBuy must be
            // "strBuyOk".
            Assert.Equal("strBuyOk", Database("dbGoldVersion.db").Table<tblGoldVersion>().Single().strBuy);

            // A fresh start of the launcher must read that row back and show the success button
            // again.
            Device.Start(Device.MainLauncher);
            Assert.Equal(ViewStates.Visible, Visibility(Resource.Id.btnSuccessfulGoldVersion));
        }

        [Fact]
        public void TheGoldButtonSaysTheUpgradeIsDone()
        {
            // Seeds the bought row before the start, so the launcher opens in the bought state
            // without any store call.
            var db = Database("dbGoldVersion.db");
            db.CreateTable<tblGoldVersion>();
            db.Insert(new tblGoldVersion { strBuy = "strBuyOk" });
            Device.Start(Device.MainLauncher);
            Device.Click("btnSuccessfulGoldVersion");
            Assert.Equal(Bought, Device.Toasts.Single());
        }

        [Fact]
        public void TheHelperQueriesListsAndConsumesTheStoresPurchases()
        {
            var main = Device.Start(Device.MainLauncher);
            // The helper is read by reflection from MainActivity's private instance field.
            var helper = (IInAppBillingHelper)typeof(MainActivity).GetField("_billingHelper", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);

            // Only the known product id comes back and "unknown" is dropped, which is why Single
            // holds.
            var products = helper.QueryInventoryAsync(new[] { "goleverestekhdam", "unknown" }, "inapp").Result;
            Assert.Equal("goleverestekhdam", products.Single().ProductId);

            Assert.Empty(helper.GetPurchases("inapp"));
            store.Pays = true;
            Device.Click("btnBuyGoldVersion");
            var purchases = helper.GetPurchases("inapp");
            // Renders the first purchase through the app's adapter with no recycled view and no
            // parent, so text1 can be checked for the product id.
            var row = new PurchaseAdapter(main, purchases).GetView(0, null, null);
            Assert.Equal("goleverestekhdam", row.FindViewById<TextView>(Android.Resource.Id.Text1).Text);

            // Consuming by purchase object succeeds and empties the list; consuming the same token
            // again then returns false.
            Assert.True(helper.ConsumePurchase(purchases.Single()));
            Assert.Empty(helper.GetPurchases("inapp"));
            Assert.False(helper.ConsumePurchase(purchases.Single().PurchaseToken));
        }

        [Fact]
        public void BuyingWithoutTheStoreOrWhenAlreadyOwnedGivesTheRequestError()
        {
            const string RequestError = "خطایی در این درخواست رخ داده است";
            // With the store package removed, the buy click fails with RequestError instead of
            // BuyError.
            Device.Remove(StandIn.Store.Store.PackageName);
            Device.Start(Device.MainLauncher);
            Device.Click("btnBuyGoldVersion");
            Assert.Equal(RequestError, Device.Toasts.Last());

            Device.Install(store);
            store.Pays = true;
            Device.Start(Device.MainLauncher);
            Device.Click("btnBuyGoldVersion");
            // Deleting the database file after a paid purchase makes the next start offer the buy
            // button again while the store still owns the product, so the second click gives
            // RequestError.
            System.IO.File.Delete(Database("dbGoldVersion.db").DatabasePath);
            Device.Start(Device.MainLauncher);
            Device.Click("btnBuyGoldVersion");
            Assert.Equal(RequestError, Device.Toasts.Last());
        }
    }
}
