/*
 * Shows the fixed layout Layout_aboutus under the label set in the attribute; the activity keeps
 * no state and handles no input.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Views.InputMethods;
using Android.Content.PM;
using Android.Views;
using Android.Text;
using Android.Content;
using Android.Text.Method;
using Android.Views.Animations;

namespace AzmonEstekhdami_teltavan.com
{
    [Activity(Label = "درباره ما")]
    public class ActivityAboutUs : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.Layout_aboutus);
        }

        
    }
}
