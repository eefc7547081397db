/*
 * Lists tblKarnamehMaaref records, one per row, with a per-row button that removes the record from
 * the SQLite file Karnameh.db. The list sizes itself from Count and asks GetView for each visible
 * position. GetView inflates ListViewKarnameh_Maaref only when no recycled row is given, then
 * writes the shared fields and each true/false category pair from mItems. The delete handler is
 * bound once per inflated row and reads the record key from the row's Id text at click time.
 * Deleting alters the database only, so mItems still holds the record.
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
	class MyListviewAdapterKarnamehMaaref : BaseAdapter<tblKarnamehMaaref>
	{
		/// <summary>
		/// Refers to the caller's list rather than a copy; a null list makes Count throw.
		/// </summary>
		private List<tblKarnamehMaaref> mItems;
		private Context mContext;

		public MyListviewAdapterKarnamehMaaref(Context context, List<tblKarnamehMaaref> items) 
		{
			mItems = items;
			mContext = context;
		}
		public override int Count 
		{
			get { return mItems.Count; }
		}

		/// <summary>
		/// Returns the position as the id, unrelated to the record's Id and shifting whenever
		/// earlier items are removed.
		/// </summary>
		public override long GetItemId(int position)
		{
			return position;
		}

		/// <summary>
		/// Indexing past either end throws ArgumentOutOfRangeException from List&lt;T&gt;.
		/// </summary>
		public override tblKarnamehMaaref this[int position]
		{
			get { return mItems[position]; }
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View row = convertView;
			if (row == null)
			{
				// Inflated with a null root and attachToRoot false, so the row is returned
				// unattached and the list adds it.
				row = LayoutInflater.From(mContext).Inflate(Resource.Layout.ListViewKarnameh_Maaref, null, false);
			}
			// Lookups and assignments run on every call because a recycled row still carries the
			// last item's text. If the layout lacks one of these ids, FindViewById returns null
			// and setting Text throws.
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
			// "F" applies the culture's default decimals; with two, 75 prints "75.00" and 58.333
			// prints "58.33".
			txtKolliDarsad.Text = mItems[position].DarsadKolli.ToString("F");

			// The counts below are displayed as stored, with no check that they sum to TedadTrue
			// or TedadFalse.
			TextView txtTedadTrueSD = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTrueSD);
			txtTedadTrueSD.Text = mItems[position].TedadTrueShenakht.ToString();
			TextView txtTedadFalseSD = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalseSD);
			txtTedadFalseSD.Text = mItems[position].TedadFalseShenakht.ToString();
			TextView txtTedadTrueB = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTrueBorhan);
			txtTedadTrueB.Text = mItems[position].TedadTrueBorhan.ToString();
			TextView txtTedadFalseB = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalseBorhan);
			txtTedadFalseB.Text = mItems[position].TedadFalseBorhan.ToString();
			TextView txtTedadTrueSV = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTrueSefaat);
			txtTedadTrueSV.Text = mItems[position].TedadTrueSefaat.ToString();
			TextView txtTedadFalseSV = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalseSefaat);
			txtTedadFalseSV.Text = mItems[position].TedadFalseSefaat.ToString();
			TextView txtTedadTrueM = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTrueMaad);
			txtTedadTrueM.Text = mItems[position].TedadTrueMaad.ToString();
			TextView txtTedadFalseM = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalseMaad);
			txtTedadFalseM.Text = mItems[position].TedadFalseMaad.ToString();
			TextView txtTedadTrueJF = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTrueJF);
			txtTedadTrueJF.Text = mItems[position].TedadTrueJF.ToString();
			TextView txtTedadFalseJF = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalseJF);
			txtTedadFalseJF.Text = mItems[position].TedadFalseJF.ToString();
			TextView txtTedadTrueFG = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTrueGhorani);
			txtTedadTrueFG.Text = mItems[position].TedadTrueGhorani.ToString();
			TextView txtTedadFalseFG = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalseGhorani);
			txtTedadFalseFG.Text = mItems[position].TedadFalseGhorani.ToString();
			TextView txtTedadTrueED = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadTrueEDini);
			txtTedadTrueED.Text = mItems[position].TedadTrueEDini.ToString();
			TextView txtTedadFalseED = row.FindViewById<TextView>(Resource.Id.ListvKarname_TedadFalseEDini);
			txtTedadFalseED.Text = mItems[position].TedadFalseEDini.ToString();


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
					// Opens a separate connection for each click; the using declaration closes it
					// as the block exits, normally or by exception.
					using var dbConnection = new SQLiteConnection(dbPath);
					// A non-numeric Id makes int.Parse throw. A missing primary key makes Get
					// throw. Either one reaches the catch, so the failure toast is shown and the
					// button stays visible.
					var itemToDelete = dbConnection.Get<tblKarnamehMaaref>(int.Parse(txtvId.Text));
					// The delete uses the primary key. mItems is left alone, so the record keeps
					// its row in the list.
					dbConnection.Delete(itemToDelete);
					Toast.MakeText(mContext, "Delete Successfuly ...", ToastLength.Short).Show();
					btnDelete.Visibility = ViewStates.Gone; 
				}
				catch (Exception)
				{
					// All exception types end here, including a failure to open the database file.
					Toast.MakeText(mContext, "Delete Failed ...", ToastLength.Short).Show();
				}
			};

			return row;
		}
	}
}
