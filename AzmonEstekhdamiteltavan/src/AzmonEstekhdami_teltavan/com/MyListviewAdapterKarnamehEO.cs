/*
 * Shows tblKarnamehEO records in a list, one row per record, and lets the user delete a record
 * from the SQLite file Karnameh.db. The list asks Count for the number of rows and calls GetView
 * for each position it draws. GetView reuses a row when one is passed in, inflates a new one only
 * otherwise, and then rewrites every field from mItems. The delete handler is attached once per
 * inflated row and finds its record through that row's Id text. Deleting changes only the
 * database; mItems keeps the record.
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
	class MyListviewAdapterKarnamehEO : BaseAdapter<tblKarnamehEO>
	{
		/// <summary>
		/// Kept by reference, not copied; a null list makes Count throw.
		/// </summary>
		private List<tblKarnamehEO> mItems;
		private Context mContext;

		public MyListviewAdapterKarnamehEO(Context context, List<tblKarnamehEO> items) 
		{
			mItems = items;
			mContext = context;
		}
		public override int Count 
		{
			get { return mItems.Count; }
		}

		/// <summary>
		/// The position doubles as the item id, so it is not the database Id and it shifts when
		/// earlier items are removed.
		/// </summary>
		public override long GetItemId(int position)
		{
			return position;
		}

		/// <summary>
		/// A position outside 0 to Count-1 makes List&lt;T&gt; throw ArgumentOutOfRangeException.
		/// </summary>
		public override tblKarnamehEO this[int position]
		{
			get { return mItems[position]; }
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View row = convertView;
			if (row == null)
			{
				// With a null root and attachToRoot false, the row comes back unattached and the
				// list adds it itself.
				row = LayoutInflater.From(mContext).Inflate(Resource.Layout.ListViewKarnameh_EO, null, false);
			}
			// Every field is rewritten on each call because a reused row still shows the last
			// item's values. An id missing from the layout gives null, and the Text assignment
			// then throws.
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
			// "F" uses the culture's default number of decimal digits: with two, 66.666 shows as
			// "66.67" and 50 as "50.00".
			txtKolliDarsad.Text = mItems[position].DarsadKolli.ToString("F");


			// These pairs are shown as stored; nothing here checks that they sum to TedadTrue or
			// TedadFalse.
			TextView txtTedadTrueEO = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTrueTedadTrueEO);
			txtTedadTrueEO.Text = mItems[position].TedadTrueEO.ToString();
			TextView txtTedadFalseEO = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalseEO);
			txtTedadFalseEO.Text = mItems[position].TedadFalseEO.ToString();
			TextView txtTedadTrueTarikh = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTrueTarikh);
			txtTedadTrueTarikh.Text = mItems[position].TedadTrueTarikh.ToString();
			TextView txtTedadFalseTarikh = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalseTarikh);
			txtTedadFalseTarikh.Text = mItems[position].TedadFalseTarikh.ToString();
			TextView txtTedadTrueEjtemaei = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTrueEjtemaei);
			txtTedadTrueEjtemaei.Text = mItems[position].TedadTrueEjtemaei.ToString();
			TextView txtTedadFalseEjtemaei = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalseEjtemaei);
			txtTedadFalseEjtemaei.Text = mItems[position].TedadFalseEjtemaei.ToString();
			TextView txtTedadTrueGhanon = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTrueGhanon);
			txtTedadTrueGhanon.Text = mItems[position].TedadTrueGhanon.ToString();
			TextView txtTedadFalseGhanon = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalseGhanon);
			txtTedadFalseGhanon.Text = mItems[position].TedadFalseGhanon.ToString();
			TextView txtTedadTrueS = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTrueSiasi);
			txtTedadTrueS.Text = mItems[position].TedadTrueSiasi.ToString();
			TextView txtTedadFalseS = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalseSiasi);
			txtTedadFalseS.Text = mItems[position].TedadFalseSiasi.ToString();
			TextView txtTedadTrueET = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTrueET);
			txtTedadTrueET.Text = mItems[position].TedadTrueET.ToString();
			TextView txtTedadFalseET = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalseET);
			txtTedadFalseET.Text = mItems[position].TedadFalseET.ToString();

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
					// Each click opens its own connection, and the using declaration closes it
					// when the block ends, even on an exception.
					using var dbConnection = new SQLiteConnection(dbPath);
					// A non-numeric Id makes int.Parse throw. A missing primary key makes Get
					// throw. Either one shows the failure toast and leaves the button visible.
					var itemToDelete = dbConnection.Get<tblKarnamehEO>(int.Parse(txtvId.Text));
					// Delete matches by primary key. mItems is not changed, so the row stays in
					// the list.
					dbConnection.Delete(itemToDelete);
					Toast.MakeText(mContext, "Delete Successfuly ...", ToastLength.Short).Show();
					btnDelete.Visibility = ViewStates.Gone; 
				}
				catch (Exception)
				{
					// Any exception type is caught here, including a failure to open the database
					// file.
					Toast.MakeText(mContext, "Delete Failed ...", ToastLength.Short).Show();
				}
			};

			return row;
		}
	}
}
