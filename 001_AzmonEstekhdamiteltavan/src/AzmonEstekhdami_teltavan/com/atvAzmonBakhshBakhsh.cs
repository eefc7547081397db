using Android.App;
using Android.OS;

namespace AzmonEstekhdami_teltavan.com
{
    [Activity(Label = "آزمون بخش به بخش")]
    public class atvAzmonBakhshBakhsh : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.layAzmonBakhshBakhsh);
        }
    }
}
