/*
 * Checks the training and about screens reached from the main launcher. On the training screen,
 * title buttons toggle their descriptions. On the about screen, links and tabs send intents whose
 * target and data change once the store package is installed. Each check taps through the visible
 * views and reads the last entry of Device.SentIntents.
 */
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using AzmonEstekhdami_teltavan.com;
using StandIn;
using Xunit;

namespace Tests
{
    public class InfoScreenTests : DeviceTest
    {
        /// <summary>
        /// Builds the field name as txtvDescription plus n and reads its raw constant value, so n
        /// must be 1 to 6 and each id must be a const field.
        /// </summary>
        static TextView Description(int n) => Device.Top.FindViewById<TextView>((int)typeof(Resource.Id).GetField("txtvDescription" + n).GetRawConstantValue());

        [Fact]
        public void TrainingOpensOneDescriptionAndClosesTheOthers()
        {
            Device.Start(Device.MainLauncher);
            Device.Click("btnAmozesh");
            // Opening the training screen hides its action bar.
            Assert.False(Device.Top.ActionBar.IsShowing);

            Device.Click("btnTitle1");
            Assert.Equal(ViewStates.Visible, Description(1).Visibility);
            // The opened description also carries the animation loaded from animation.xml.
            Assert.EndsWith("animation.xml", Description(1).Animation.Name);

            Device.Click("btnTitle4");
            Assert.Equal(ViewStates.Visible, Description(4).Visibility);
            Assert.Equal(ViewStates.Gone, Description(1).Visibility);

            // Tapping the open title again closes it, leaving all six descriptions gone.
            Device.Click("btnTitle4");
            Assert.All(Enumerable.Range(1, 6), n => Assert.Equal(ViewStates.Gone, Description(n).Visibility));
        }

        static (string App, Intent Intent) Tap(string tab, string button)
        {
            // Tabs are plain TextViews, so Buttons are excluded; First picks the earliest match
            // when a tab and a label share text.
            Device.VisibleViews().OfType<TextView>().First(v => v is not Button && v.Text == tab).PerformClick();
            // The button is matched by text prefix and must be the only visible button with that
            // prefix.
            Device.VisibleViews().OfType<Button>().Single(b => b.Text.StartsWith(button)).PerformClick();
            return Device.SentIntents.Last();
        }

        [Fact]
        public void AboutTabsOpenOnAboutAndTheirButtonsSendTheirIntents()
        {
            Device.Start(Device.MainLauncher);
            Device.Click("btnAboutUs");
            Assert.Contains(Device.VisibleViews().OfType<TextView>(), v => v.Text.StartsWith("www.teltavan.com"));
            Device.VisibleViews().OfType<TextView>().First(v => v.Text.StartsWith("www.teltavan.com")).PerformClick();
            var (web, site) = Device.SentIntents.Last();
            // Without the store installed, the site link goes to the browser as a view intent.
            Assert.Equal(("browser", Intent.ActionView, "http://www.teltavan.com/"), (web, site.Action, site.Data.ToString()));

            // Share goes through a chooser that wraps a plain-text send intent held in
            // ExtraIntent.
            var (app, share) = Tap("اشتراک گذاری", "اشتراک گذاری");
            Assert.Equal("chooser", app);
            var sent = (Intent)share.Extras.Get(Intent.ExtraIntent);
            Assert.Equal("text/plain", sent.Type);
            Assert.Contains("https://cafebazaar.ir/developer/teltavan", sent.GetStringExtra(Intent.ExtraText));

            Assert.Equal("browser", Tap("سایر برنامه ها", "سایر برنامه ها").App);
            Assert.Equal("https://cafebazaar.ir/app/AzmonEstekhdami_teltavan.com/?l=fa", Tap("درباره ما", "امتیاز دهی").Intent.Data.ToString());

            // Installing the store switches the other-apps and rating buttons from browser intents
            // to the store's own scheme and package, with rating using an edit action.
            Device.Install(new StandIn.Store.Store());
            var (store, others) = Tap("سایر برنامه ها", "سایر برنامه ها");
            Assert.Equal(("com.farsitel.bazaar", "bazaar://collection?slug=by_author&aid=teltavan"), (store, others.Data.ToString()));
            var rate = Tap("درباره ما", "امتیاز دهی").Intent;
            Assert.Equal((Intent.ActionEdit, "com.farsitel.bazaar"), (rate.Action, rate.Package));
        }

        [Fact]
        public void AboutPageStartsByIntent()
        {
            // Starting by name opens the about page directly, without passing through the main
            // screen.
            var about = Device.Start("ActivityAboutUs");
            Assert.IsType<ActivityAboutUs>(about);
            Assert.Contains(Device.VisibleViews().OfType<TextView>(), v => v.Text.Contains("info@teltavan.com"));
        }
    }
}
