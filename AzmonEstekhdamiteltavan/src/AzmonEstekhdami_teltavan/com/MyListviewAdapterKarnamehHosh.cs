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
	/// <summary>
	/// Adapter that shows the saved Hosh result sheets, with only the overall totals and no
	/// per-topic counts. The list is kept by reference.
	/// </summary>
	class MyListviewAdapterKarnamehHosh : BaseAdapter<tblKarnamehHosh>
	{
		private List<tblKarnamehHosh> mItems;
		private Context mContext;

		public MyListviewAdapterKarnamehHosh(Context context, List<tblKarnamehHosh> items) 
		{
			mItems = items;
			mContext = context;
		}
		public override int Count 
		{
			get { return mItems.Count; }
		}

		/// <summary>
		/// Returns the position, not the database Id.
		/// </summary>
		public override long GetItemId(int position)
		{
			return position;
		}

		public override tblKarnamehHosh this[int position]
		{
			get { return mItems[position]; }
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View row = convertView;
			// A recycled row is reused, and every field below is reassigned.
			if (row == null)
			{
				row = LayoutInflater.From(mContext).Inflate(Resource.Layout.ListViewKarnameh_Hoosh, null, false);
			}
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
			// "F" gives fixed-point text with the culture's default decimals, for example 50.5 as
			// 50.50.
			txtKolliDarsad.Text = mItems[position].DarsadKolli.ToString("F");
			Button btnDelete = row.FindViewById<Button>(Resource.Id.ListvKarname_btnDelete);
			// A recycled row may still hide the button of a card deleted before.
			btnDelete.Visibility = ViewStates.Visible;
			// The Id is read from txtvId at click time, so it matches the item last bound to this
			// row.
			// A recycled row keeps the handler it was given when it was inflated.
			if (convertView == null) btnDelete.Click += (sender, e) =>
			{
				try
				{
					String dbPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), "Karnameh.db");
					using var dbConnection = new SQLiteConnection(dbPath);
					// A non-numeric Id or a missing record throws here. The catch then shows the
					// failure toast and skips the hiding of the button.
					var itemToDelete = dbConnection.Get<tblKarnamehHosh>(int.Parse(txtvId.Text));
					dbConnection.Delete(itemToDelete);
					Toast.MakeText(mContext, "Delete Successfuly ...", ToastLength.Short).Show();
					// The item stays in mItems and its row stays in the list.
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
