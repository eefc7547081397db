using Android.App;
using Android.OS;

namespace AzmonEstekhdami_teltavan.com
{
    [Activity(Label = "آزمون")]
    public class atvSingleRowAzmon : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.laySingleRowAzmon);
        }
    }
}
