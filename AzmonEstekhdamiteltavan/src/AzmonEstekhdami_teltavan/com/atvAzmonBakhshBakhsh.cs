using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace AzmonEstekhdami_teltavan.com
{
    /// <summary>
    /// Section exam: the full exam's question flow on one topic of the chosen subject. It shows the running
    /// counts only; it has no result panel and saves no report card.
    /// </summary>
    [Activity(Label = "آزمون بخش به بخش")]
    public class atvAzmonBakhshBakhsh : atvSingleRowAzmon
    {
        Spinner SpinnerBakhsh;

        protected override int LayoutAzmon => Resource.Layout.layAzmonBakhshBakhsh;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SpinnerBakhsh = FindViewById<Spinner>(Resource.Id.SpinnerBakhsh);
            // Fires for the first subject after layout, then on each change of subject.
            SpinnerMavadEmtehani.ItemSelected += SpinnerMavadEmtehani_ItemSelected;
        }

        private void SpinnerMavadEmtehani_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            SpinnerBakhsh.Adapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleSpinnerItem, Doros[e.Position].Onvanha);
        }

        protected override string[] MabahesAzmon()
        {
            return new[] { DarsEntekhabi.Mabahes[SpinnerBakhsh.SelectedItemPosition] };
        }

        protected override void NemayeshKarnameh()
        {
            FindViewById<Button>(Resource.Id.btnNextq).Visibility = ViewStates.Gone;
        }
    }
}
