/*
 * Fills a list with tblKarnamehEnglish records, one row each, and lets each row delete its record
 * from the SQLite file Karnameh.db. The list reads Count and calls GetView for each position it
 * draws. GetView inflates ListViewKarnameh_English only when no row is offered for reuse, then
 * sets every text view from mItems[position]. The delete handler is added once, when the row is
 * inflated, and at click time looks up the record by the Id text then bound to that row. A delete
 * changes only the database; mItems and Count keep the record.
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
	class MyListviewAdapterKarnamehEnglish : BaseAdapter<tblKarnamehEnglish>
	{
		/// <summary>
		/// The caller's list itself, not a copy; if it is null, Count throws.
		/// </summary>
		private List<tblKarnamehEnglish> mItems;
		private Context mContext;

		public MyListviewAdapterKarnamehEnglish(Context context, List<tblKarnamehEnglish> items) 
		{
			mItems = items;
			mContext = context;
		}
		public override int Count 
		{
			get { return mItems.Count; }
		}

		/// <summary>
		/// Returns the position, not the record's Id, so an item's id changes if earlier items are
		/// removed.
		/// </summary>
		public override long GetItemId(int position)
		{
			return position;
		}

		/// <summary>
		/// Positions outside 0 to Count-1 make List&lt;T&gt; throw ArgumentOutOfRangeException.
		/// </summary>
		public override tblKarnamehEnglish this[int position]
		{
			get { return mItems[position]; }
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View row = convertView;
			if (row == null)
			{
				// A null root with attachToRoot false returns the row without adding it to a
				// parent; the list does that.
				row = LayoutInflater.From(mContext).Inflate(Resource.Layout.ListViewKarnameh_English, null, false);
			}
			// Every field is reset on each call, since a reused row holds the previous item's
			// text. A lookup that finds no view returns null, and the next line then throws.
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
			// Fixed-point with the culture's default number of decimals; with two, 12.5 shows as
			// "12.50" and 33.333 as "33.33".
			txtKolliDarsad.Text = mItems[position].DarsadKolli.ToString("F");

			// These counts are shown as stored, with no check that they add up to TedadTrue or
			// TedadFalse.
			TextView txtTedadTrueVajeGan = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTrueVajeGan);
			txtTedadTrueVajeGan.Text = mItems[position].TedadTrueVajegan.ToString();
			TextView txtTedadFalseVajeGan = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalseVajeGan);
			txtTedadFalseVajeGan.Text = mItems[position].TedadFalseVajegan.ToString();
			TextView txtTedadTrueZaman = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTrueZaman);
			txtTedadTrueZaman.Text = mItems[position].TedadTrueZamanha.ToString();
			TextView txtTedadFalseZaman = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalseZaman);
			txtTedadFalseZaman.Text = mItems[position].TedadFalseZamanha.ToString();
			TextView txtTedadTrueA = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTrueAsami);
			txtTedadTrueA.Text = mItems[position].TedadTrueAsami.ToString();
			TextView txtTedadFalseA = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalseAsami);
			txtTedadFalseA.Text = mItems[position].TedadFalseAsami.ToString();
			TextView txtTedadTrueF = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTrueFell);
			txtTedadTrueF.Text = mItems[position].TedadTrueFell.ToString();
			TextView txtTedadFalseF = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalseFell);
			txtTedadFalseF.Text = mItems[position].TedadFalseFell.ToString();
			TextView txtTedadTrueSefat = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTrueSefat);
			txtTedadTrueSefat.Text = mItems[position].TedadTrueSefat.ToString();
			TextView txtTedadFalseSefat = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalseSefat);
			txtTedadFalseSefat.Text = mItems[position].TedadFalseSefat.ToString();
			TextView txtTedadTrueJomle = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTrueJomelat);
			txtTedadTrueJomle.Text = mItems[position].TedadTrueJomelat.ToString();
			TextView txtTedadFalseJomel = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalseJomelat);
			txtTedadFalseJomel.Text = mItems[position].TedadFalseJomelat.ToString();

			Button btnDelete = row.FindViewById<Button>(Resource.Id.ListvKarname_btnDelete);
			// A recycled row may still hide the button of a card deleted before.
			btnDelete.Visibility = ViewStates.Visible;
			// The record to delete is taken from txtvId's text when the button is clicked, not
			// from position, so it follows whichever item was last bound to this row.
			// A recycled row keeps the handler it was given when it was inflated.
			if (convertView == null) btnDelete.Click += (sender, e) =>
			{
				try
				{
					String dbPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), "Karnameh.db");
					// Each click opens its own connection, and the using declaration closes it
					// when the block exits, even through an exception.
					using var dbConnection = new SQLiteConnection(dbPath);
					// If the Id text is not numeric, int.Parse throws. If no row has that primary
					// key, Get throws. Either way the catch below shows the failure
					// toast and the button stays visible.
					var itemToDelete = dbConnection.Get<tblKarnamehEnglish>(int.Parse(txtvId.Text));
					// Delete removes by primary key only. The record remains in mItems, so its row
					// stays in the list.
					dbConnection.Delete(itemToDelete);
					Toast.MakeText(mContext, "Delete Successfuly ...", ToastLength.Short).Show();
					btnDelete.Visibility = ViewStates.Gone; 
				}
				catch (Exception)
				{
					// Every exception type lands here, including one thrown while opening
					// Karnameh.db.
					Toast.MakeText(mContext, "Delete Failed ...", ToastLength.Short).Show();
				}
			};

			return row;
		}
	}
}
