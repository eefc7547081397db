/*
 * Shows six buttons, each tied to one description view. A click toggles that view between shown
 * and gone, forces the other five to gone, and replays one shared animation resource on it.
 * OnCreate must run first, since every handler reads the fields it binds. After any click at most
 * the clicked description is visible, so the screen acts like an accordion. The six handlers
 * repeat one pattern and differ only in which view they toggle.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Java.Security;

namespace AzmonEstekhdami_teltavan.com
{
    /// <summary>
    /// Because orientation, screen size and keyboard changes are listed, Android delivers them to
    /// the running activity instead of recreating it, so rotating the device keeps the open
    /// description open.
    /// </summary>
    [Activity(Label = "آموزش", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Keyboard | Android.Content.PM.ConfigChanges.KeyboardHidden)]
    public class ActivityAmozesh : Activity
    {
        /// <summary>
        /// Header buttons: btnTitleN toggles txtvDescriptionN, and that pairing exists only through
        /// the handler each one is given in OnCreate.
        /// </summary>
        public Button btnTitle1;
        public Button btnTitle2;
        public Button btnTitle3;
        public Button btnTitle4;
        public Button btnTitle5;
        public Button btnTitle6;

        /// <summary>
        /// The visibility of these six views is the only state this screen keeps. Nothing here
        /// saves it, so a new instance starts from the layout's initial visibilities.
        /// </summary>
        public TextView txtvDescription1;
        public TextView txtvDescription2;
        public TextView txtvDescription3;
        public TextView txtvDescription4;
        public TextView txtvDescription5;
        public TextView txtvDescription6;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // The layout must be set before the FindViewById calls, which search it. An ID missing
            // from the layout yields null and fails at the Click subscriptions below.
            SetContentView(Resource.Layout.ScreenAmozesh);
            ActionBar.Hide();
            btnTitle1 = FindViewById<Button>(Resource.Id.btnTitle1);
            btnTitle2 = FindViewById<Button>(Resource.Id.btnTitle2);
            btnTitle3 = FindViewById<Button>(Resource.Id.btnTitle3);
            btnTitle4 = FindViewById<Button>(Resource.Id.btnTitle4);
            btnTitle5 = FindViewById<Button>(Resource.Id.btnTitle5);
            btnTitle6 = FindViewById<Button>(Resource.Id.btnTitle6);

            txtvDescription1 = FindViewById<TextView>(Resource.Id.txtvDescription1);
            txtvDescription2 = FindViewById<TextView>(Resource.Id.txtvDescription2);
            txtvDescription3 = FindViewById<TextView>(Resource.Id.txtvDescription3);
            txtvDescription4 = FindViewById<TextView>(Resource.Id.txtvDescription4);
            txtvDescription5 = FindViewById<TextView>(Resource.Id.txtvDescription5);
            txtvDescription6 = FindViewById<TextView>(Resource.Id.txtvDescription6);
            // Handlers are attached only after all twelve fields are bound, because each handler
            // touches all six descriptions.
            btnTitle1.Click += BtnTitle1_Click;
            btnTitle2.Click += BtnTitle2_Click;
            btnTitle3.Click += BtnTitle3_Click;
            btnTitle4.Click += BtnTitle4_Click;
            btnTitle5.Click += BtnTitle5_Click;
            btnTitle6.Click += BtnTitle6_Click;
            
            


        }

        private void BtnTitle6_Click(Object sender, EventArgs e)
        {
            // A Gone description becomes Visible. Any other state, including Invisible, becomes
            // Gone.
            if (txtvDescription6.Visibility == ViewStates.Gone)
            {
                txtvDescription6.Visibility = ViewStates.Visible;
            }
            else
            {
                txtvDescription6.Visibility = ViewStates.Gone;
            }
            // Closing the other five keeps at most one description open. For example, with
            // description 2 open, clicking button 6 leaves only 6 shown.
            txtvDescription1.Visibility = ViewStates.Gone;
            txtvDescription2.Visibility = ViewStates.Gone;
            txtvDescription3.Visibility = ViewStates.Gone;
            txtvDescription4.Visibility = ViewStates.Gone;
            txtvDescription5.Visibility = ViewStates.Gone;
            // Animation
            Animation animation = AnimationUtils.LoadAnimation(this.ApplicationContext, Resource.Animation.animation);
            // The animation is loaded afresh on each click and started whether the toggle just
            // showed or hid the view.
            txtvDescription6.StartAnimation(animation);


        }

        private void BtnTitle5_Click(Object sender, EventArgs e)
        {
            if (txtvDescription5.Visibility == ViewStates.Gone)
            {
                txtvDescription5.Visibility = ViewStates.Visible;
            }
            else
            {
                txtvDescription5.Visibility = ViewStates.Gone;
            }
            txtvDescription1.Visibility = ViewStates.Gone;
            txtvDescription2.Visibility = ViewStates.Gone;
            txtvDescription3.Visibility = ViewStates.Gone;
            txtvDescription4.Visibility = ViewStates.Gone;
            txtvDescription6.Visibility = ViewStates.Gone;
            // Animation
            Animation animation = AnimationUtils.LoadAnimation(this.ApplicationContext, Resource.Animation.animation);
            txtvDescription5.StartAnimation(animation);
        }

        private void BtnTitle4_Click(Object sender, EventArgs e)
        {
            if (txtvDescription4.Visibility == ViewStates.Gone)
            {
                txtvDescription4.Visibility = ViewStates.Visible;
            }
            else
            {
                txtvDescription4.Visibility = ViewStates.Gone;
            }
            txtvDescription2.Visibility = ViewStates.Gone;
            txtvDescription3.Visibility = ViewStates.Gone;
            txtvDescription1.Visibility = ViewStates.Gone;
            txtvDescription5.Visibility = ViewStates.Gone;
            txtvDescription6.Visibility = ViewStates.Gone;
            // Animation
            Animation animation = AnimationUtils.LoadAnimation(this.ApplicationContext, Resource.Animation.animation);
            txtvDescription4.StartAnimation(animation);
        }

        private void BtnTitle3_Click(Object sender, EventArgs e)
        {
            if (txtvDescription3.Visibility == ViewStates.Gone)
            {
                txtvDescription3.Visibility = ViewStates.Visible;
            }
            else
            {
                txtvDescription3.Visibility = ViewStates.Gone;
            }
            txtvDescription2.Visibility = ViewStates.Gone;
            txtvDescription1.Visibility = ViewStates.Gone;
            txtvDescription4.Visibility = ViewStates.Gone;
            txtvDescription5.Visibility = ViewStates.Gone;
            txtvDescription6.Visibility = ViewStates.Gone;
            // Animation
            Animation animation = AnimationUtils.LoadAnimation(this.ApplicationContext, Resource.Animation.animation);
            txtvDescription3.StartAnimation(animation);
        }

        private void BtnTitle2_Click(Object sender, EventArgs e)
        {
            if (txtvDescription2.Visibility == ViewStates.Gone)
            {
                txtvDescription2.Visibility = ViewStates.Visible;
            }
            else
            {
                txtvDescription2.Visibility = ViewStates.Gone;
            }
            txtvDescription1.Visibility = ViewStates.Gone;
            txtvDescription3.Visibility = ViewStates.Gone;
            txtvDescription4.Visibility = ViewStates.Gone;
            txtvDescription5.Visibility = ViewStates.Gone;
            txtvDescription6.Visibility = ViewStates.Gone;
            // Animation
            Animation animation = AnimationUtils.LoadAnimation(this.ApplicationContext, Resource.Animation.animation);
            txtvDescription2.StartAnimation(animation);
        }




        private void BtnTitle1_Click(Object sender, EventArgs e)
        {
            // This handler tests Visible rather than Gone. An Invisible description 1 therefore
            // becomes Visible, whereas the other five handlers turn an Invisible description Gone.
            if (txtvDescription1.Visibility == ViewStates.Visible)
            {
                txtvDescription1.Visibility = ViewStates.Gone;
            }
            else
            {
                txtvDescription1.Visibility = ViewStates.Visible;
            }
            txtvDescription2.Visibility = ViewStates.Gone;
            txtvDescription3.Visibility = ViewStates.Gone;
            txtvDescription4.Visibility = ViewStates.Gone;
            txtvDescription5.Visibility = ViewStates.Gone;
            txtvDescription6.Visibility = ViewStates.Gone;
            // Animation
            Animation animation = AnimationUtils.LoadAnimation(this.ApplicationContext, Resource.Animation.animation);
            txtvDescription1.StartAnimation(animation);
        }
    }
}
