/*
 * Binds tblKarnamehIT records to list rows and gives each row a button that deletes its record
 * from the SQLite file Karnameh.db. Count and the indexer read mItems directly. GetView either
 * reuses the row it is handed or inflates ListViewKarnameh_IT, and then fills the shared fields
 * followed by one true/false pair per category field. The click handler is attached only to
 * freshly inflated rows and reads the key from the row's Id text, so it follows rebinding. The
 * database delete leaves mItems untouched.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using SQLite;
using AzmonEstekhdami_teltavan.com;
using TestEstekhdamiApp;

namespace AzmonEstekhdami_teltavan.com
{
	class MyListviewAdapterKarnamehIT : BaseAdapter<tblKarnamehIT>
	{
		/// <summary>
		/// Stores the caller's list reference; a null list would make Count throw.
		/// </summary>
		private List<tblKarnamehIT> mItems;
		private Context mContext;

		public MyListviewAdapterKarnamehIT(Context context, List<tblKarnamehIT> items) 
		{
			mItems = items;
			mContext = context;
		}
		public override int Count 
		{
			get { return mItems.Count; }
		}

		/// <summary>
		/// Ids are just positions, so they differ from the stored Id and move when items before
		/// them are removed.
		/// </summary>
		public override long GetItemId(int position)
		{
			return position;
		}

		/// <summary>
		/// Out-of-range positions throw ArgumentOutOfRangeException from List&lt;T&gt;.
		/// </summary>
		public override tblKarnamehIT this[int position]
		{
			get { return mItems[position]; }
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View row = convertView;
			if (row == null)
			{
				// A null root and attachToRoot false return a detached row, which the list then
				// attaches itself.
				row = LayoutInflater.From(mContext).Inflate(Resource.Layout.ListViewKarnameh_IT, null, false);
			}
			// No view holder is kept, so each view is found by id on every call. All fields are
			// overwritten so that a reused row shows no leftover values, and an id absent from the
			// layout makes the Text assignment throw.
			TextView txtvId = row.FindViewById<TextView>(Resource.Id.ListvKarname_Id);
			txtvId.Text = mItems[position].Id.ToString();
			TextView txtModat = row.FindViewById<TextView>(Resource.Id.ListvKarname_ModatZaman);
			txtModat.Text = mItems[position].ModatZaman;
			TextView txtTarikh = row.FindViewById<TextView>(Resource.Id.ListvKarname_TarikhAzmoon);
			txtTarikh.Text = mItems[position].TarikhAzmon;
			TextView txtTedadSoal = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadSoalat);
			txtTedadSoal.Text = mItems[position].TedadSoalat.ToString();
			TextView txtTedadTrue = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTrue);
			txtTedadTrue.Text = mItems[position].TedadTrue.ToString();
			TextView txtTedadFalse = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalse);
			txtTedadFalse.Text = mItems[position].TedadFalse.ToString();
			TextView txtKolliDarsad = row.FindViewById<TextView>(Resource.Id.ListvKarname_DarsadKolli);
			// "F" rounds to the culture's default decimal count: with two, 87.5 gives "87.50" and
			// 41.666 gives "41.67".
			txtKolliDarsad.Text = mItems[position].DarsadKolli.ToString("F");


			// The pairs below are shown as stored; nothing checks them against TedadTrue or
			// TedadFalse.
			TextView txtTedadTrueM = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTrueM);
			txtTedadTrueM.Text = mItems[position].TedadTrueMabani.ToString();
			TextView txtTedadFalseM = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalseM);
			txtTedadFalseM.Text = mItems[position].TedadFalseMabani.ToString();
			TextView txtTedadTrueOS = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTrueOS);
			txtTedadTrueOS.Text = mItems[position].TedadTrueOS.ToString();
			TextView txtTedadFalseOS = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalseOS);
			txtTedadFalseOS.Text = mItems[position].TedadFalseOS.ToString();
			TextView txtTedadTrueWD = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTruewoRD);
			txtTedadTrueWD.Text = mItems[position].TedadTrueWord.ToString();
			TextView txtTedadFalseWD = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalsewoRD);
			txtTedadFalseWD.Text = mItems[position].TedadFalseWord.ToString();
			TextView txtTedadTrueEX = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTrueExcel);
			txtTedadTrueEX.Text = mItems[position].TedadTrueExcel.ToString();
			TextView txtTedadFalseEX = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalseExcel);
			txtTedadFalseEX.Text = mItems[position].TedadFalseExcel.ToString();
			TextView txtTedadTrueDB = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTrueDB);
			txtTedadTrueDB.Text = mItems[position].TedadTrueDB.ToString();
			TextView txtTedadFalseDB = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalseDB);
			txtTedadFalseDB.Text = mItems[position].TedadFalseDB.ToString();
			TextView txtTedadTruePP = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTruePP);
			txtTedadTruePP.Text = mItems[position].TedadTruePP.ToString();
			TextView txtTedadFalsePP = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalsePP);
			txtTedadFalsePP.Text = mItems[position].TedadFalsePP.ToString();
			TextView txtTedadTrueWeb = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTrueWeb);
			txtTedadTrueWeb.Text = mItems[position].TedadTrueWeb.ToString();
			TextView txtTedadFalseWeb = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalseWeb);
			txtTedadFalseWeb.Text = mItems[position].TedadFalseWeb.ToString();

			Button btnDelete = row.FindViewById<Button>(Resource.Id.ListvKarname_btnDelete);
			// A recycled row may still hide the button of a card deleted before.
			btnDelete.Visibility = ViewStates.Visible;
			// The record to delete is taken from txtvId's text at click time, not from position,
			// so it follows the item last bound to this row.
			// A recycled row keeps the handler it was given when it was inflated.
			if (convertView == null) btnDelete.Click += (sender, e) =>
			{
				try
				{
					String dbPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), "Karnameh.db");
					// A fresh connection per click; the using declaration disposes it at the end
					// of the block, including when an exception escapes the try body.
					using var dbConnection = new SQLiteConnection(dbPath);
					// A non-numeric Id makes int.Parse throw. A missing primary key makes Get
					// throw. Either one reaches the catch, so the failure toast is shown and the
					// button stays visible.
					var itemToDelete = dbConnection.Get<tblKarnamehIT>(int.Parse(txtvId.Text));
					// Deletes by primary key. mItems keeps the record, so Count and the visible
					// rows still include it.
					dbConnection.Delete(itemToDelete);
					Toast.MakeText(mContext, "Delete Successfuly ...", ToastLength.Short).Show();
					btnDelete.Visibility = ViewStates.Gone; 
				}
				catch (Exception)
				{
					// Catches every exception, including one raised by opening the database file.
					Toast.MakeText(mContext, "Delete Failed ...", ToastLength.Short).Show();
				}
			};

			return row;
		}
	}
}
