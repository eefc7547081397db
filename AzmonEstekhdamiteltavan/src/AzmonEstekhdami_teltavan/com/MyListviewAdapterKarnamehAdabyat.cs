/*
 * Binds a list of tblKarnamehAdabyat records to ListView rows. GetView fills each row from the
 * record at its position: Id, ModatZaman, TarikhAzmon, the overall counts and DarsadKolli, then
 * six TedadTrue/TedadFalse pairs. Each row also carries a delete button that removes the record it
 * currently shows from Karnameh.db by reading the Id back from the row's own text view. Deleting
 * changes only the database and that button; mItems, Count and the values shown stay as they were.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SQLite;
using System.IO;
using Java.Security;
using TestEstekhdamiApp;

namespace AzmonEstekhdami_teltavan.com
{
    class MyListviewAdapterKarnamehAdabyat : BaseAdapter<tblKarnamehAdabyat>
    {
        /// <summary>
        /// The list is held by reference and never changed here; Count and the indexer read it
        /// directly.
        /// </summary>
        List<tblKarnamehAdabyat> mItems;
        Context mContext;

        public MyListviewAdapterKarnamehAdabyat(Context context, List<tblKarnamehAdabyat> items)
        {
            mItems = items;
            mContext = context;
        }
        public override int Count
        {
            get { return mItems.Count; }
        }

        public override long GetItemId(int position)
        {
            // The row ID is the position, not the record's Id, so it changes whenever items shift.
            return position;
        }
        public override tblKarnamehAdabyat this[int position]
        {
            get { return mItems[position]; }
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View row = convertView;
            // A non-null convertView is a recycled row that already holds the inflated views and
            // its delete handler, so only new rows are inflated.
            if (row == null)
            {
                row = LayoutInflater.From(mContext).Inflate(Resource.Layout.listviewKarname, null, false);
            }

            TextView txtvId = row.FindViewById<TextView>(Resource.Id.txtvKarname_id);
            txtvId.Text = mItems[position].Id.ToString();
            TextView txtvKarname_ModatZaman = row.FindViewById<TextView>(Resource.Id.txtvKarname_ModatZaman);
            txtvKarname_ModatZaman.Text = mItems[position].ModatZaman;
            TextView txtvKarname_TarikhAzmon = row.FindViewById<TextView>(Resource.Id.txtvKarname_TarikhAzmon);
            txtvKarname_TarikhAzmon.Text = mItems[position].TarikhAzmon;
            TextView txtvKarname_TedadSoalat = row.FindViewById<TextView>(Resource.Id.txtvKarname_TedadSoalat);
            txtvKarname_TedadSoalat.Text = mItems[position].TedadSoalat.ToString();
            TextView txtvKarname_TedadTrue = row.FindViewById<TextView>(Resource.Id.txtvKarname_TedadTrue);
            txtvKarname_TedadTrue.Text = mItems[position].TedadTrue.ToString();
            TextView txtvKarname_TedadFalse = row.FindViewById<TextView>(Resource.Id.txtvKarname_TedadFalse);
            txtvKarname_TedadFalse.Text = mItems[position].TedadFalse.ToString();
            TextView txtvKarname_DarsadKolli = row.FindViewById<TextView>(Resource.Id.txtvKarname_DarsadKolli);
            // Fixed-point format with the culture's default number of decimals. For example,
            // 66.6666 shows as 66.67 where that default is two.
            txtvKarname_DarsadKolli.Text = mItems[position].DarsadKolli.ToString("F");

            // Arayeh Adabi
            TextView txtvKarname_TedadTrueArayeAdabi = row.FindViewById<TextView>(Resource.Id.txtvKarname_TedadTrueArayeAdabi);
            txtvKarname_TedadTrueArayeAdabi.Text = mItems[position].TedadTrueArayeAdabi.ToString();
            TextView txtvKarname_TedadFalseArayeAdabi = row.FindViewById<TextView>(Resource.Id.txtvKarname_TedadFalseArayeAdabi);
            txtvKarname_TedadFalseArayeAdabi.Text = mItems[position].TedadFalseArayeAdabi.ToString();

            // Tarikh Adabyat
            TextView txtvKarname_TedadTrueTarikhAdabyat = row.FindViewById<TextView>(Resource.Id.txtvKarname_TedadTrueTarikhAdabyat);
            txtvKarname_TedadTrueTarikhAdabyat.Text = mItems[position].TedadTrueTarikhAdabyat.ToString();
            TextView txtvKarname_TedadFalseTarikhAdabyat = row.FindViewById<TextView>(Resource.Id.txtvKarname_TedadFalseTarikhAdabyat);
            txtvKarname_TedadFalseTarikhAdabyat.Text = mItems[position].TedadFalseTarikhAdabyat.ToString();

            // Emla
            TextView txtvKarname_TedadTrueEmla = row.FindViewById<TextView>(Resource.Id.txtvKarname_TedadTrueEmla);
            txtvKarname_TedadTrueEmla.Text = mItems[position].TedadTrueEmla.ToString();
            TextView txtvKarname_TedadFalseEmla = row.FindViewById<TextView>(Resource.Id.txtvKarname_TedadFalseEmla);
            txtvKarname_TedadFalseEmla.Text = mItems[position].TedadFalseEmla.ToString();

            // Sarfo Nahv
            TextView txtvKarname_TedadTrueGrammer= row.FindViewById<TextView>(Resource.Id.txtvKarname_TedadTrueGrammer);
            txtvKarname_TedadTrueGrammer.Text = mItems[position].TedadTrueGrammer.ToString();
            TextView txtvKarname_TedadFalseGrammer = row.FindViewById<TextView>(Resource.Id.txtvKarname_TedadFalseGrammer);
            txtvKarname_TedadFalseGrammer.Text = mItems[position].TedadFalseGrammer.ToString();

            // Ma'ani O Bayan
            TextView txtvKarname_TedadTrueManiShr = row.FindViewById<TextView>(Resource.Id.txtvKarname_TedadTrueManiShr);
            txtvKarname_TedadTrueManiShr.Text = mItems[position].TedadTrueManiShr.ToString();
            TextView txtvKarname_TedadFalseManiShr = row.FindViewById<TextView>(Resource.Id.txtvKarname_TedadFalseManiShr);
            txtvKarname_TedadFalseManiShr.Text = mItems[position].TedadFalseManiShr.ToString();

            // Ghaleb O Melal
            TextView txtvKarname_TedadTrueGhaleb = row.FindViewById<TextView>(Resource.Id.txtvKarname_TedadTrueGhaleb);
            txtvKarname_TedadTrueGhaleb.Text = mItems[position].TedadTrueGhaleb.ToString();
            TextView txtvKarname_TedadFalseGhaleb = row.FindViewById<TextView>(Resource.Id.txtvKarname_TedadFalseGhaleb);
            txtvKarname_TedadFalseGhaleb.Text = mItems[position].TedadFalseGhaleb.ToString();

            Button btnDeleteRow = row.FindViewById<Button>(Resource.Id.btnDelete);
            // A recycled row may still hide the button of a card deleted before.
            btnDeleteRow.Visibility = ViewStates.Visible;
            // A recycled row keeps the handler it was given when it was inflated.
            if (convertView == null) btnDeleteRow.Click += delegate
            {
                // The handler captured this row's txtvId and reads its Text at click time, so it
                // deletes the record the row shows now, not the one it was inflated for. A row
                // inflated for Id 5 and recycled to show Id 12 deletes record 12.
                try
                {
                    // instanciate database
                    string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                    string path = Path.Combine(folder, "Karnameh.db");
                    // The using declaration disposes the connection when the try block ends,
                    // including when Get or Delete throws.
                    using var db = new SQLiteConnection(path);
                    // int.Parse turns the displayed Id back into the key. If that record is
                    // already gone, Get throws and the failure toast appears, for example after
                    // scrolling back to a deleted record whose button was made visible again on
                    // rebinding.
                    var itemToDelete = db.Get<tblKarnamehAdabyat>(int.Parse(txtvId.Text));
                    db.Delete(itemToDelete);
                    Toast.MakeText(mContext, "Delete Successfuly ...", ToastLength.Short).Show();
                    // Hides the button on this row view only; the next rebinding of the row shows
                    // it again.
                    btnDeleteRow.Visibility = ViewStates.Gone;
                }
                catch (System.Exception ex)
                {
                    Toast.MakeText(mContext, "Delete Failed ...", ToastLength.Short).Show();
                }
            };

            return row;
        }
    }
}
