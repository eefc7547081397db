/*
 * Shows tblKarnamehRyazi records as list rows and lets each row delete its record from the SQLite
 * file Karnameh.db. GetView inflates ListViewKarnameh_Riaziat only when no row is offered for
 * reuse, then fills every field from mItems. The delete handler is attached once per inflated row
 * and takes its key from the row's Id text. A delete changes the database but not mItems.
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
	class MyListviewAdapterKarnamehRyazi : BaseAdapter<tblKarnamehRyazi>
	{
		/// <summary>
		/// The caller's list, held by reference; if it is null, Count throws.
		/// </summary>
		private List<tblKarnamehRyazi> mItems;
		private Context mContext;

		public MyListviewAdapterKarnamehRyazi(Context context, List<tblKarnamehRyazi> items) 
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
			// The position serves as the id, not the record's Id.
			return position;
		}

		public override tblKarnamehRyazi this[int position]
		{
			get { return mItems[position]; }
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View row = convertView;
			if (row == null)
			{
				// A null root and attachToRoot false leave attaching the row to the list.
				row = LayoutInflater.From(mContext).Inflate(Resource.Layout.ListViewKarnameh_Riaziat, null, false);
			}
			// Every field is reset each time, because a reused row keeps the old item's text.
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
			// With two default decimals in the culture, 62.5 shows as "62.50".
			txtKolliDarsad.Text = mItems[position].DarsadKolli.ToString("F");

			
			// Shown as stored; not checked against TedadTrue or TedadFalse.
			TextView txtTedadTrueR = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTrueR);
			txtTedadTrueR.Text = mItems[position].TedadTrueRyazi.ToString();
			TextView txtTedadFalseR = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalseR);
			txtTedadFalseR.Text = mItems[position].TedadFalseRyazi.ToString();
			TextView txtTedadTrueA = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTrueA);
			txtTedadTrueA.Text = mItems[position].TedadTrueAmar.ToString();
			TextView txtTedadFalseA = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalseA);
			txtTedadFalseA.Text = mItems[position].TedadFalseAmar.ToString();

			Button btnDelete = row.FindViewById<Button>(Resource.Id.ListvKarname_btnDelete);
			// A recycled row may still hide the button of a card deleted before.
			btnDelete.Visibility = ViewStates.Visible;
			// The Id is read from txtvId at click time, not from position, so it follows the item
			// last bound to this row.
			// A recycled row keeps the handler it was given when it was inflated.
			if (convertView == null) btnDelete.Click += (sender, e) =>
			{
				try
				{
					String dbPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), "Karnameh.db");
					// One connection per click, closed by the using declaration even on an
					// exception.
					using var dbConnection = new SQLiteConnection(dbPath);
					// A non-numeric Id or a missing record throws here. The catch then shows the
					// failure toast and leaves the button visible.
					var itemToDelete = dbConnection.Get<tblKarnamehRyazi>(int.Parse(txtvId.Text));
					// Removes the record by primary key; it stays in mItems and on screen.
					dbConnection.Delete(itemToDelete);
					Toast.MakeText(mContext, "Delete Successfuly ...", ToastLength.Short).Show();
					btnDelete.Visibility = ViewStates.Gone; 
				}
				catch (Exception)
				{
					Toast.MakeText(mContext, "Delete Failed ...", ToastLength.Short).Show();
				}
			};

			return row;
		}
	}
}
