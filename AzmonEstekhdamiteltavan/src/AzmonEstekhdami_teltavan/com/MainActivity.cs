/*
 * Launcher screen that sends its buttons to other activities and handles a single in-app purchase.
 * StartSetup begins the billing connection before anything else. HandleOnConnected later stores
 * the helper that BtnBuyGoldVersion_Click and OnActivityResult rely on. A successful purchase
 * swaps the buy button for the success button and writes a strBuyOk row to dbGoldVersion.db, and
 * OnCreate reads that database on each start to make the same swap.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Graphics.Drawables;
using Android.Content.PM;
using System.IO;
using SQLite;
using Xamarin.InAppBilling;
using IR.Callarix.Client;
using Java.Security;
using TestEstekhdamiApp;

namespace AzmonEstekhdami_teltavan.com
{
    [Activity(Label = "آزمون مجازی استخدامی", MainLauncher = true, Icon = "@drawable/icon")]
    public class MainActivity : Activity
    {
        /// <summary>
        /// Stays null until the service connection raises OnConnected. A buy click before then
        /// throws inside the try block and shows the error toast.
        /// </summary>
        IInAppBillingHelper _billingHelper;
        InAppBillingServiceConnection _serviceConnection;

        /// <summary>
        /// Kept as fields so OnActivityResult can swap their visibility. The locals
        /// btnGoldVersionSuccessfull and btnBuyGoldVersion fetch the same two IDs and refer to the
        /// same views.
        /// </summary>
        public Button btnBuyGoldVersionPublic;
        public Button btnSuccessfulGoldVersionPublic;
        protected override void OnCreate(Bundle bundle)
        {
            StartSetup();

            base.OnCreate(bundle);
            Callarix.Initialize(Android.App.Application.Context);
            SetContentView(Resource.Layout.activity_main);
            Drawable wallpaper = Resources.GetDrawable(Resource.Drawable.action_bar_bg);
            ActionBar.SetBackgroundDrawable(wallpaper);

            btnBuyGoldVersionPublic = FindViewById<Button>(Resource.Id.btnBuyGoldVersion);
            btnSuccessfulGoldVersionPublic = FindViewById<Button>(Resource.Id.btnSuccessfulGoldVersion);
            Button btnStartAzmon = FindViewById<Button>(Resource.Id.btnStartAzmon);
            btnStartAzmon.Click += BtnStartAzmon_Click;
            Button btnShowKarnameh = FindViewById<Button>(Resource.Id.btnShowKarnameh);
            btnShowKarnameh.Click += BtnShowKarnameh_Click;
            Button btnStartAzmonBakhshBakhsh = FindViewById<Button>(Resource.Id.btnStartAzmonBakhshBakhsh);
            btnStartAzmonBakhshBakhsh.Click += BtnStartAzmonBakhshBakhsh_Click;
            Button btnAmozesh = FindViewById<Button>(Resource.Id.btnAmozesh);
            btnAmozesh.Click += BtnAmozesh_Click;
            Button btnAboutUs = FindViewById<Button>(Resource.Id.btnAboutUs);
            btnAboutUs.Click += BtnAboutUs_Click;
            Button btnGoldVersionSuccessfull = FindViewById<Button>(Resource.Id.btnSuccessfulGoldVersion);
            btnGoldVersionSuccessfull.Click += BtnGoldVersionSuccessfull_Click;
            Button btnBuyGoldVersion = FindViewById<Button>(Resource.Id.btnBuyGoldVersion);
            btnBuyGoldVersion.Click += BtnBuyGoldVersion_Click;


            // Any failure here is swallowed, such as a missing database file, a missing table or
            // no row with key 1. Both buttons then stay as the layout defines them.
            try
            {
                string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                string path = Path.Combine((string)folder, "dbGoldVersion.db");
                SQLiteConnection myDBGoldVersion = new SQLiteConnection(path);
                tblGoldVersion UsefulAppQuran = myDBGoldVersion.Get<tblGoldVersion>(1);
                // Only the exact marker string counts as bought; any other value leaves the
                // buttons unchanged.
                if (UsefulAppQuran.strBuy == ("strBuyOk"))
                {
                    btnBuyGoldVersionPublic.Visibility = ViewStates.Gone;
                    btnSuccessfulGoldVersionPublic.Visibility = ViewStates.Visible;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void BtnBuyGoldVersion_Click(Object sender, EventArgs e)
        {
            try
            {
                // Opens the purchase UI for this product. The outcome arrives through
                // OnActivityResult, not from this call.
                _billingHelper.LaunchPurchaseFlow("goleverestekhdam", "inapp", "payload");
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, "خطایی در این درخواست رخ داده است", ToastLength.Long).Show();
            }
        }

        private void BtnGoldVersionSuccessfull_Click(Object sender, EventArgs e)
        {
            Toast.MakeText(this, "ارتقا به نسخه طلایی با موفقیت انجام شد.", ToastLength.Long).Show();
        }

        private void BtnAboutUs_Click(Object sender, EventArgs e)
        {
            StartActivity(typeof(TabLayoutScreen));
        }

        private void BtnAmozesh_Click(Object sender, EventArgs e)
        {
            StartActivity(typeof(ActivityAmozesh));
        }

        private void BtnStartAzmonBakhshBakhsh_Click(Object sender, EventArgs e)
        {
            StartActivity(typeof(atvAzmonBakhshBakhsh));
        }

        private void BtnShowKarnameh_Click(Object sender, EventArgs e)
        {
            StartActivity(typeof(atvShowKarnameh));
        }

        private void BtnStartAzmon_Click(Object sender, EventArgs e)
        {
            StartActivity(typeof(atvSingleRowAzmon));
        }

        public void StartSetup()
        {
            // Setup Service Connection
            string base64PublicKey = "YOUR_BASE64_PUBLIC_KEY";
            // Connect only starts binding to the service. The helper becomes available once
            // OnConnected fires and HandleOnConnected copies it.
            _serviceConnection = new InAppBillingServiceConnection(this, base64PublicKey);
            _serviceConnection.OnConnected += HandleOnConnected;
            _serviceConnection.Connect();
        }

        void HandleOnConnected(object sender, EventArgs e)
        {
            _billingHelper = _serviceConnection.BillingHelper;
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // Expects the connection to have already supplied the helper. The result is handed to
            // the helper before this method checks the code.
            _billingHelper.HandleActivityResult(requestCode, resultCode, data);
            // Compares the enum's name, so only Result.Ok counts as success. Canceled or any other
            // code takes the failure branch.
            if (resultCode.ToString() == "Ok")
            {
                // User bought the item - save something
                Toast.MakeText(this, "ارتقا به نسخه طلایی با موفقیت انجام شد.", ToastLength.Long).Show();
                btnBuyGoldVersionPublic.Visibility = ViewStates.Gone;
                btnSuccessfulGoldVersionPublic.Visibility = ViewStates.Visible;

                try
                {
                    string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                    string path = Path.Combine((string)folder, "dbGoldVersion.db");
                    SQLiteConnection myDB = new SQLiteConnection(path);
                    // CreateTable makes the table if needed so the insert works on a first
                    // purchase. OnCreate looks up only key 1, so it sees the flag only if this row
                    // receives that key.
                    myDB.CreateTable<tblGoldVersion>();
                    var goldversion = new tblGoldVersion { strBuy = "strBuyOk" };
                    myDB.Insert(goldversion);
                }
                catch(Exception ex)
                {

                }
            }
            else
            {
                //User did not buy the item 
                Toast.MakeText(this, "خطایی در هنگام ارتقا به نسخه طلایی رخ داده است. لطفا مجددا تلاش نمایید.", ToastLength.Long).Show();
            }
        }
    }
}
