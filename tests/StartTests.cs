/*
 * Starts the main launcher with the store installed and checks its first state: the billing helper
 * is set, the six main buttons are visible, the success button is gone, the action bar uses the
 * expected background, and the client under ir.callarix.client is initialized with the application
 * context. It then seeds the bought row in dbGoldVersion.db and restarts, expecting the buy button
 * to give way to the success button.
 */
using System.Reflection;
using AzmonEstekhdami_teltavan.com;
using Android.Views;
using Android.Widget;
using StandIn;
using TestEstekhdamiApp;
using Xunit;

namespace Tests
{
    public class StartTests : DeviceTest
    {
        /// <summary>
        /// Buttons expected to be visible on a first start; the success button is left out because
        /// it starts hidden.
        /// </summary>
        static readonly int[] MainButtons =
        {
            Resource.Id.btnStartAzmon, Resource.Id.btnStartAzmonBakhshBakhsh, Resource.Id.btnShowKarnameh,
            Resource.Id.btnAmozesh, Resource.Id.btnAboutUs, Resource.Id.btnBuyGoldVersion,
        };

        [Fact]
        public void StartShowsTheButtonsInitialisesAdsAndBillingAndShowsGoldOnceBought()
        {
            Device.Install(new StandIn.Store.Store());
            var main = Device.Start(Device.MainLauncher);

            Assert.IsType<MainActivity>(main);
            Assert.NotNull(typeof(MainActivity).GetField("_billingHelper", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main));
            Assert.All(MainButtons, id => Assert.Equal(ViewStates.Visible, main.FindViewById<Button>(id).Visibility));
            Assert.Equal(ViewStates.Gone, main.FindViewById<Button>(Resource.Id.btnSuccessfulGoldVersion).Visibility);
            Assert.EndsWith("action_bar_bg.xml", main.ActionBar.Background.Name);
            // Assert.Same requires the very application context instance, not the activity.
            Assert.Same(Android.App.Application.Context, ir.callarix.client.Callarix.InitializedWith);

            var db = Database("dbGoldVersion.db");
            db.CreateTable<tblGoldVersion>();
            // "strBuyOk" is the value the success path writes, so this row makes the restart
            // behave as after a purchase.
            db.Insert(new tblGoldVersion { strBuy = "strBuyOk" });
            main = Device.Start(Device.MainLauncher);

            Assert.Equal(ViewStates.Gone, main.FindViewById<Button>(Resource.Id.btnBuyGoldVersion).Visibility);
            Assert.Equal(ViewStates.Visible, main.FindViewById<Button>(Resource.Id.btnSuccessfulGoldVersion).Visibility);
        }
    }
}
