/*
 * Shows the stored result rows for one exam subject picked from a spinner. The spinner handler
 * only saves the chosen label in strMavadEmtehani, and nothing is read until the button is
 * pressed. Each press opens the SQLite file Karnameh.db in the Personal folder and matches the
 * saved label against seven fixed cases. The matching case copies every row of that subject's
 * table into a new list, binds it to the one shared ListView through a subject-specific adapter,
 * and sets the title text. A press shows anything only while the spinner labels and the case
 * labels are exactly the same strings.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.IO;
using TestEstekhdamiApp;

namespace AzmonEstekhdami_teltavan.com
{
    /// <summary>
    /// Because Keyboard, KeyboardHidden, Orientation and ScreenSize are listed, Android does not
    /// recreate the activity when these change. The saved subject label, the bound adapter and the
    /// title text therefore survive rotation without any state saving.
    /// </summary>
    [Activity(Label = "نمایش کارنامه",ConfigurationChanges=ConfigChanges.Keyboard | ConfigChanges.KeyboardHidden|ConfigChanges.Orientation|ConfigChanges.ScreenSize)]
    public class atvShowKarnameh : Activity
    {
        /// <summary>
        /// The one ListView used for all seven subjects. Each press replaces its adapter, so it
        /// shows only the subject picked last.
        /// </summary>
        private ListView mListView;
        /// <summary>
        /// Kept on the activity only for the Adabyat case and replaced with a new list on each such
        /// press. The other six cases build local lists that nobody can reach once the click
        /// handler returns.
        /// </summary>
        List<tblKarnamehAdabyat> mItemstblAdabyat;
        /// <summary>
        /// Holds the spinner label last reported by SpinnerMavadEmtehani_ItemSelected. It stays
        /// null until the spinner raises its first selection event. A press made while it is null
        /// matches no case, so the connection is opened and closed and nothing on screen changes.
        /// </summary>
        String strMavadEmtehani;
        /// <summary>
        /// Wires the spinner, list, title and button to the layout. All database work is deferred
        /// to the button's click handler, and the spinner only supplies the label that handler
        /// switches on.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.ShowKarnameh);

            // Replaces the action bar background with the background_actionbar drawable.
            var actionbarBackground = this.Resources.GetDrawable(Resource.Drawable.background_actionbar);
            ActionBar.SetBackgroundDrawable(actionbarBackground);

            #region Spinner Mavad Emtehani
            // The order of these seven labels sets the spinner positions, and each string is also
            // a case label in the switch below. Editing one entry without the matching case makes
            // that subject silently show nothing.
            String[] items = { "زبان و ادبیات فارسی", "معارف اسلامی", "فناوری اطلاعات", "زبان انگلیسی عمومی", "اطلاعات عمومی و مسائل روز", "ریاضی و آمار مقدماتی", "هوش و توانمندی های ذهنی" };
            // Uses the platform's simple spinner layouts for the closed item and for the dropdown
            // rows.
            var Adapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleSpinnerItem, items);
            Adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            Spinner SpinerMavadEmtehani = FindViewById<Spinner>(Resource.Id.SpinerMavadEmtehani);
            SpinerMavadEmtehani.Adapter = Adapter;
            // The only writer of strMavadEmtehani; the click handler reads it.
            SpinerMavadEmtehani.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(SpinnerMavadEmtehani_ItemSelected);
            #endregion


            // Looked up once and reused by every press.
            mListView = FindViewById<ListView>(Resource.Id.ListViewShowKarnameh);

            // Its text is set per subject before the query runs, but it is made visible only after
            // the list has been bound.
            TextView txtvTitelKarnameh = FindViewById<TextView>(Resource.Id.txtvTitelKarnameh);
            Button BtnShowKarnameh=FindViewById<Button>(Resource.Id.BtnShowKarnameh);

            // Runs on the UI thread, so the database read and list building block the screen for
            // as long as the chosen table takes to load. All work sits inside the try, so an error
            // in any step ends the press early.
            BtnShowKarnameh.Click += delegate
            {
                try
                {
                    // Combines the Personal special folder with the file name Karnameh.db. Every
                    // press and every subject reads this one file.
                    string docPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "Karnameh.db");
                    // A new connection is opened on every press and closed when this try block
                    // ends.
                    using var db = new SQLite.SQLiteConnection(docPath);
                    // Picks the table and adapter by exact string match on the spinner label. Each
                    // case follows the same order: set the title, hide the list, load the rows,
                    // bind the adapter, then show the list and the title. If a later step throws,
                    // the list stays hidden and the title text has already changed.
                    switch (strMavadEmtehani)
                    {
                        case "زبان و ادبیات فارسی":
                            txtvTitelKarnameh.Text = "کارنامه زبان و ادبیات فارسی";
                            // The list is hidden before the query. If the read throws, it stays
                            // hidden rather than showing the previous subject's rows under the new
                            // title.
                            mListView.DestroyDrawingCache();
                            mListView.Visibility = ViewStates.Gone;
                            #region Gozaresh Adabyat
                            // A fresh list on every press, so rows from an earlier press are not
                            // carried over.
                            mItemstblAdabyat = new List<tblKarnamehAdabyat>();

                            // Reads every row of the table in the order the query returns them,
                            // with no filter or sort. Each row is copied into a new object with
                            // only the listed properties. A property added to the table class but
                            // left out of this initializer keeps its default value in the list. An
                            // empty table gives an empty list, and the list is still shown.
                            foreach (var t in db.Table<tblKarnamehAdabyat>())
                            {
                                mItemstblAdabyat.Add(new tblKarnamehAdabyat()
                                {
                                    Id = t.Id,
                                    ModatZaman = t.ModatZaman,
                                    TarikhAzmon = t.TarikhAzmon,
                                    TedadSoalat = t.TedadSoalat,
                                    TedadTrue = t.TedadTrue,
                                    TedadFalse = t.TedadFalse,
                                    DarsadKolli = t.DarsadKolli,
                                    TedadTrueArayeAdabi = t.TedadTrueArayeAdabi,
                                    TedadFalseArayeAdabi = t.TedadFalseArayeAdabi,
                                    TedadTrueTarikhAdabyat = t.TedadTrueTarikhAdabyat,
                                    TedadFalseTarikhAdabyat = t.TedadFalseTarikhAdabyat,
                                    TedadTrueEmla = t.TedadTrueEmla,
                                    TedadFalseEmla = t.TedadFalseEmla,
                                    TedadTrueGrammer = t.TedadTrueGrammer,
                                    TedadFalseGrammer = t.TedadFalseGrammer,
                                    TedadTrueManiShr = t.TedadTrueManiShr,
                                    TedadFalseManiShr = t.TedadFalseManiShr,
                                    TedadTrueGhaleb = t.TedadTrueGhaleb,
                                    TedadFalseGhaleb = t.TedadFalseGhaleb
                                });
                            }
                            // The adapter receives the finished list and replaces any adapter left
                            // from an earlier press.
                            var LAdabyat = new MyListviewAdapterKarnamehAdabyat(this, mItemstblAdabyat);
                            mListView.Adapter = LAdabyat;
                            mListView.Visibility = ViewStates.Visible;
                            // Made visible only after a successful bind, so the title does not
                            // appear if this press failed before this line.
                            txtvTitelKarnameh.Visibility = ViewStates.Visible;
                            #endregion
                            break;
                        case "معارف اسلامی":
                            txtvTitelKarnameh.Text = "کارنامه معارف اسلامی";
                            mListView.DestroyDrawingCache();
                            mListView.Visibility = ViewStates.Gone;
                            #region Gozaresh Maaref
                            // A local list, unlike the Adabyat case, so it is dropped once the
                            // handler returns; only the adapter keeps a reference to it.
                            List<tblKarnamehMaaref> mItemstblMaaref = new List<tblKarnamehMaaref>();

                            foreach (var t in db.Table<tblKarnamehMaaref>())
                            {
                                // Same copy rule as the Adabyat case: a column not listed here
                                // arrives at its default value.
                                mItemstblMaaref.Add(new tblKarnamehMaaref()
                                {
                                    Id = t.Id,
                                    ModatZaman = t.ModatZaman,
                                    TarikhAzmon = t.TarikhAzmon,
                                    TedadSoalat = t.TedadSoalat,
                                    TedadTrue = t.TedadTrue,
                                    TedadFalse = t.TedadFalse,
                                    DarsadKolli = t.DarsadKolli,
                                    TedadTrueShenakht = t.TedadTrueShenakht,
                                    TedadFalseShenakht = t.TedadFalseShenakht,
                                    TedadTrueBorhan = t.TedadTrueBorhan,
                                    TedadFalseBorhan = t.TedadFalseBorhan,
                                    TedadTrueSefaat = t.TedadTrueSefaat,
                                    TedadFalseSefaat = t.TedadFalseSefaat,
                                    TedadTrueMaad = t.TedadTrueMaad,
                                    TedadFalseMaad = t.TedadFalseMaad,
                                    TedadTrueJF = t.TedadTrueJF,
                                    TedadFalseJF = t.TedadFalseJF,
                                    TedadTrueGhorani = t.TedadTrueGhorani,
                                    TedadFalseGhorani = t.TedadFalseGhorani,
                                    TedadTrueEDini = t.TedadTrueEDini,
                                    TedadFalseEDini = t.TedadFalseEDini
                                });
                            }
                            // Swaps in the Maaref adapter in place of whatever the list showed
                            // before.
                            var LMaaref = new MyListviewAdapterKarnamehMaaref(this, mItemstblMaaref);
                            mListView.Adapter = LMaaref;
                            mListView.Visibility = ViewStates.Visible;
                            txtvTitelKarnameh.Visibility = ViewStates.Visible;
                            #endregion
                            break;
                        case "فناوری اطلاعات":
                            txtvTitelKarnameh.Text = "کارنامه فناوری اطلاعات";
                            mListView.DestroyDrawingCache();
                            mListView.Visibility = ViewStates.Gone;
                            #region Gozaresh IT
                            // Built fresh on each press from the IT table only.
                            List<tblKarnamehIT> mItemstblIT = new List<tblKarnamehIT>();

                            foreach (var t in db.Table<tblKarnamehIT>())
                            {
                                // Copies the seven shared fields plus the fourteen IT topic
                                // counts.
                                mItemstblIT.Add(new tblKarnamehIT()
                                {
                                    Id = t.Id,
                                    ModatZaman = t.ModatZaman,
                                    TarikhAzmon = t.TarikhAzmon,
                                    TedadSoalat = t.TedadSoalat,
                                    TedadTrue = t.TedadTrue,
                                    TedadFalse = t.TedadFalse,
                                    DarsadKolli = t.DarsadKolli,
                                    TedadTrueMabani = t.TedadTrueMabani,
                                    TedadFalseMabani = t.TedadFalseMabani,
                                    TedadTrueOS = t.TedadTrueOS,
                                    TedadFalseOS = t.TedadFalseOS,
                                    TedadTrueWord = t.TedadTrueWord,
                                    TedadFalseWord = t.TedadFalseWord,
                                    TedadTrueExcel = t.TedadTrueExcel,
                                    TedadFalseExcel = t.TedadFalseExcel,
                                    TedadTrueDB = t.TedadTrueDB,
                                    TedadFalseDB = t.TedadFalseDB,
                                    TedadTruePP = t.TedadTruePP,
                                    TedadFalsePP = t.TedadFalsePP,
                                    TedadTrueWeb = t.TedadTrueWeb,
                                    TedadFalseWeb = t.TedadFalseWeb
                                });
                            }
                            // Bound only after every row has been copied, so the list never shows
                            // a half-filled result.
                            var LIT = new MyListviewAdapterKarnamehIT(this, mItemstblIT);
                            mListView.Adapter = LIT;
                            mListView.Visibility = ViewStates.Visible;
                            txtvTitelKarnameh.Visibility = ViewStates.Visible;
                            #endregion
                            break;
                        case "زبان انگلیسی عمومی":
                            txtvTitelKarnameh.Text = "کارنامه زبان انگلیسی عمومی";
                            mListView.DestroyDrawingCache();
                            mListView.Visibility = ViewStates.Gone;
                            #region Gozaresh English
                            // Built fresh on each press from the English table only.
                            List<tblKarnamehEnglish> mItemstblEnglish = new List<tblKarnamehEnglish>();

                            foreach (var t in db.Table<tblKarnamehEnglish>())
                            {
                                // Copies the seven shared fields plus the twelve topic counts
                                // listed below.
                                mItemstblEnglish.Add(new tblKarnamehEnglish()
                                {
                                    Id = t.Id,
                                    ModatZaman = t.ModatZaman,
                                    TarikhAzmon = t.TarikhAzmon,
                                    TedadSoalat = t.TedadSoalat,
                                    TedadTrue = t.TedadTrue,
                                    TedadFalse = t.TedadFalse,
                                    DarsadKolli = t.DarsadKolli,
                                    TedadTrueVajegan = t.TedadTrueVajegan,
                                    TedadFalseVajegan = t.TedadFalseVajegan,
                                    TedadTrueZamanha = t.TedadTrueZamanha,
                                    TedadFalseZamanha = t.TedadFalseZamanha,
                                    TedadTrueAsami = t.TedadTrueAsami,
                                    TedadFalseAsami = t.TedadFalseAsami,
                                    TedadTrueFell = t.TedadTrueFell,
                                    TedadFalseFell = t.TedadFalseFell,
                                    TedadTrueSefat = t.TedadTrueSefat,
                                    TedadFalseSefat = t.TedadFalseSefat,
                                    TedadTrueJomelat = t.TedadTrueJomelat,
                                    TedadFalseJomelat = t.TedadFalseJomelat
                                });
                            }
                            // Replaces the previous adapter, then the list and title are shown
                            // again.
                            var LEnglish = new MyListviewAdapterKarnamehEnglish(this, mItemstblEnglish);
                            mListView.Adapter = LEnglish;
                            mListView.Visibility = ViewStates.Visible;
                            txtvTitelKarnameh.Visibility = ViewStates.Visible;
                            #endregion
                            break;
                        case "اطلاعات عمومی و مسائل روز":
                            // The title text here is shorter than the case label. Only the case
                            // label has to match the spinner entry; the title can change freely.
                            txtvTitelKarnameh.Text = "کارنامه اطلاعات عمومی";
                            mListView.DestroyDrawingCache();
                            mListView.Visibility = ViewStates.Gone;
                            #region Gozaresh EO
                            // Built fresh on each press from the EO table only.
                            List<tblKarnamehEO> mItemstblEO = new List<tblKarnamehEO>();

                            foreach (var t in db.Table<tblKarnamehEO>())
                            {
                                // Copies the seven shared fields plus the twelve topic counts
                                // listed below.
                                mItemstblEO.Add(new tblKarnamehEO()
                                {
                                    Id = t.Id,
                                    ModatZaman = t.ModatZaman,
                                    TarikhAzmon = t.TarikhAzmon,
                                    TedadSoalat = t.TedadSoalat,
                                    TedadTrue = t.TedadTrue,
                                    TedadFalse = t.TedadFalse,
                                    DarsadKolli = t.DarsadKolli,
                                    TedadTrueEO = t.TedadTrueEO,
                                    TedadFalseEO = t.TedadFalseEO,
                                    TedadTrueTarikh = t.TedadTrueTarikh,
                                    TedadFalseTarikh = t.TedadFalseTarikh,
                                    TedadTrueEjtemaei = t.TedadTrueEjtemaei,
                                    TedadFalseEjtemaei = t.TedadFalseEjtemaei,
                                    TedadTrueGhanon = t.TedadTrueGhanon,
                                    TedadFalseGhanon = t.TedadFalseGhanon,
                                    TedadTrueSiasi = t.TedadTrueSiasi,
                                    TedadFalseSiasi = t.TedadFalseSiasi,
                                    TedadTrueET = t.TedadTrueET,
                                    TedadFalseET = t.TedadFalseET
                                });
                            }
                            // Binds the EO rows, then shows the list and title.
                            var LEO = new MyListviewAdapterKarnamehEO(this, mItemstblEO);
                            mListView.Adapter = LEO;
                            mListView.Visibility = ViewStates.Visible;
                            txtvTitelKarnameh.Visibility = ViewStates.Visible;
                            #endregion
                            break;
                        case "ریاضی و آمار مقدماتی":
                            // The title text differs from the case label, which is the one that
                            // must stay equal to the spinner entry.
                            txtvTitelKarnameh.Text = "کارنامه ریاضی و آمار";
                            mListView.DestroyDrawingCache();
                            mListView.Visibility = ViewStates.Gone;
                            #region Gozaresh Ryazi
                            // Built fresh on each press from the Ryazi table only.
                            List<tblKarnamehRyazi> mItemstblRyazi = new List<tblKarnamehRyazi>();

                            foreach (var t in db.Table<tblKarnamehRyazi>())
                            {
                                // This table contributes only four topic counts beyond the seven
                                // shared fields.
                                mItemstblRyazi.Add(new tblKarnamehRyazi()
                                {
                                    Id = t.Id,
                                    ModatZaman = t.ModatZaman,
                                    TarikhAzmon = t.TarikhAzmon,
                                    TedadSoalat = t.TedadSoalat,
                                    TedadTrue = t.TedadTrue,
                                    TedadFalse = t.TedadFalse,
                                    DarsadKolli = t.DarsadKolli,
                                    TedadTrueRyazi = t.TedadTrueRyazi,
                                    TedadFalseRyazi = t.TedadFalseRyazi,
                                    TedadTrueAmar = t.TedadTrueAmar,
                                    TedadFalseAmar = t.TedadFalseAmar
                                });
                            }
                            // Binds the Ryazi rows, then shows the list and title.
                            var LRyazi = new MyListviewAdapterKarnamehRyazi(this, mItemstblRyazi);
                            mListView.Adapter = LRyazi;
                            mListView.Visibility = ViewStates.Visible;
                            txtvTitelKarnameh.Visibility = ViewStates.Visible;
                            #endregion
                            break;
                        case "هوش و توانمندی های ذهنی":
                            txtvTitelKarnameh.Text = "کارنامه هوش";
                            mListView.DestroyDrawingCache();
                            mListView.Visibility = ViewStates.Gone;
                            #region Gozaresh Hosh
                            // Built fresh on each press from the Hosh table only.
                            List<tblKarnamehHosh> mItemstblHosh = new List<tblKarnamehHosh>();

                            foreach (var t in db.Table<tblKarnamehHosh>())
                            {
                                // Only the seven fields shared by every subject are copied here;
                                // this case has no per-topic counts.
                                mItemstblHosh.Add(new tblKarnamehHosh()
                                {
                                    Id = t.Id,
                                    ModatZaman = t.ModatZaman,
                                    TarikhAzmon = t.TarikhAzmon,
                                    TedadSoalat = t.TedadSoalat,
                                    TedadTrue = t.TedadTrue,
                                    TedadFalse = t.TedadFalse,
                                    DarsadKolli = t.DarsadKolli
                                });
                            }
                            // Binds the Hosh rows, then shows the list and title.
                            var Lhosh = new MyListviewAdapterKarnamehHosh(this, mItemstblHosh);
                            mListView.Adapter = Lhosh;
                            mListView.Visibility = ViewStates.Visible;
                            txtvTitelKarnameh.Visibility = ViewStates.Visible;
                            #endregion
                            break;
                    }                    
                }
                catch (System.Exception) { }
            };
        }

        /// <summary>
        /// Records the label at the reported position so a later button press can switch on it.
        /// Selecting an item does not load or refresh the list by itself.
        /// </summary>
        private void SpinnerMavadEmtehani_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            // GetItemAtPosition returns the adapter's entry as a Java object, and ToString gives
            // back the string from the items array, which is what the switch compares.
            strMavadEmtehani = spinner.GetItemAtPosition(e.Position).ToString();
        }

    }
}
