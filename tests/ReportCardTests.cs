/*
 * Seeds Karnameh.db tables and opens the report-card screen from the main launcher. It checks how
 * the subject spinner picks a table, how rows fill the list, and how a row's delete button removes
 * its record. Spinner position 0 shows tblKarnamehAdabyat with btnDelete; the other positions use
 * ListvKarname_btnDelete, and position 6 with no table hides the list. Tables are created before
 * the screen reads them, and the tests click BtnShowKarnameh again to see the list after a delete.
 */
using System;
using System.Linq;
using Android.Views;
using Android.Widget;
using AzmonEstekhdami_teltavan.com;
using StandIn;
using TestEstekhdamiApp;
using Xunit;

namespace Tests
{
    public class ReportCardTests : DeviceTest
    {
        /// <summary>
        /// Fetched again from the top activity on each use.
        /// </summary>
        static ListView List => Device.Top.FindViewById<ListView>(Resource.Id.ListViewShowKarnameh);
        /// <summary>
        /// row defaults to -1 for views outside the list, such as the title; cards pass their list
        /// position.
        /// </summary>
        static string Text(string id, int row = -1) => ((TextView)Device.Find(id, row)).Text;

        static void OpenReportCards()
        {
            Device.Start(Device.MainLauncher);
            Device.Click("btnShowKarnameh");
            // Confirms the screen changed, so later lookups reach the report list.
            Assert.IsType<atvShowKarnameh>(Device.Top);
        }

        [Fact]
        public void ShowsTheChosenSubjectsCardsAndDeletesOne()
        {
            var db = Database("Karnameh.db");
            db.CreateTable<tblKarnamehAdabyat>();
            // The first card fills every shown field, so each text view can be checked on row 0.
            db.Insert(new tblKarnamehAdabyat { ModatZaman = "00:04:10", TarikhAzmon = "2026/12/14", TedadSoalat = 10, TedadTrue = 6, TedadFalse = 4, DarsadKolli = 60, TedadTrueEmla = 2, TedadFalseGhaleb = 1 });
            db.Insert(new tblKarnamehAdabyat { TedadSoalat = 5, TedadTrue = 5 });
            db.CreateTable<tblKarnamehRyazi>();
            db.Insert(new tblKarnamehRyazi { TedadSoalat = 3 });
            OpenReportCards();

            // The spinner stays at position 0, which shows the Adabyat cards only, so the Ryazi
            // row is absent and there are two rows.
            Device.Click("BtnShowKarnameh");

            Assert.Equal("کارنامه زبان و ادبیات فارسی", Text("txtvTitelKarnameh"));
            Assert.Equal(2, List.ChildCount);
            Assert.Equal("00:04:10", Text("txtvKarname_ModatZaman", 0));
            Assert.Equal("2026/12/14", Text("txtvKarname_TarikhAzmon", 0));
            // A DarsadKolli of 60 shows with two decimals as "60.00".
            Assert.Equal("60.00", Text("txtvKarname_DarsadKolli", 0));
            Assert.Equal("2", Text("txtvKarname_TedadTrueEmla", 0));
            Assert.Equal("1", Text("txtvKarname_TedadFalseGhaleb", 0));
            Assert.Equal("5", Text("txtvKarname_TedadSoalat", 1));

            // Deleting row 0 removes the first record, shows a toast and hides that row's button,
            // while the list keeps the row until it is shown again.
            Device.Click("btnDelete", 0);

            Assert.Equal("Delete Successfuly ...", Device.Toasts.Last());
            Assert.Equal(ViewStates.Gone, List.GetChildAt(0).FindViewById<Button>(Resource.Id.btnDelete).Visibility);
            // The remaining record is the second one, with TedadSoalat 5.
            Assert.Equal(5, db.Table<tblKarnamehAdabyat>().Single().TedadSoalat);
            Device.Click("BtnShowKarnameh");
            Assert.Equal(1, List.ChildCount);
        }

        [Fact]
        public void EachSubjectReadsItsOwnTableAndOneWithNoTableHidesTheList()
        {
            var db = Database("Karnameh.db");
            db.CreateTable<tblKarnamehRyazi>();
            db.Insert(new tblKarnamehRyazi { TedadSoalat = 4, TedadTrueAmar = 3, TedadFalseRyazi = 1 });
            db.CreateTable<tblKarnamehAdabyat>();
            db.Insert(new tblKarnamehAdabyat { TedadSoalat = 9 });
            OpenReportCards();

            // Position 5 selects the Ryazi table.
            Device.Select("SpinerMavadEmtehani", 5);
            Device.Click("BtnShowKarnameh");
            Assert.Equal("کارنامه ریاضی و آمار", Text("txtvTitelKarnameh"));
            Assert.Equal(1, List.ChildCount);
            // TedadTrueAmar 3 and TedadFalseRyazi 1 appear in the ListvKarname views.
            Assert.Equal("3", Text("ListvKarname_TedadTrueA", 0));
            Assert.Equal("1", Text("ListvKarname_TedadFalseR", 0));
            Device.Click("ListvKarname_btnDelete", 0);
            // Deleting a Ryazi card leaves the Adabyat table untouched.
            Assert.Empty(db.Table<tblKarnamehRyazi>());
            Assert.Single(db.Table<tblKarnamehAdabyat>());

            // Position 6's table was never created, so the list is hidden rather than shown empty.
            Device.Select("SpinerMavadEmtehani", 6);
            Device.Click("BtnShowKarnameh");
            Assert.Equal(ViewStates.Gone, List.Visibility);
        }

        /// <summary>On scroll the list hands a row's view back to the adapter to show another card.</summary>
        [Fact]
        public void ARecycledRowShowsItsDeleteButtonAndOneTapDeletesOneCard()
        {
            var db = Database("Karnameh.db");
            var subjects = new[] { typeof(tblKarnamehAdabyat), typeof(tblKarnamehMaaref), typeof(tblKarnamehIT),
                typeof(tblKarnamehEnglish), typeof(tblKarnamehEO), typeof(tblKarnamehRyazi), typeof(tblKarnamehHosh) };
            OpenReportCards();
            // For each spinner position in turn, creates that subject's table holding two default
            // records.
            for (int position = 0; position < subjects.Length; position++)
            {
                db.CreateTable(subjects[position]);
                db.Insert(Activator.CreateInstance(subjects[position]));
                db.Insert(Activator.CreateInstance(subjects[position]));
                string button = position == 0 ? "btnDelete" : "ListvKarname_btnDelete";
                Device.Select("SpinerMavadEmtehani", position);
                Device.Click("BtnShowKarnameh");
                // The first tap deletes one record and hides row 0's button.
                Device.Click(button, 0);
                // Hands row 0's view back as the convert view for position 1, as a scroll would;
                // the rebound row must show its button again.
                List.Adapter.GetView(1, List.GetChildAt(0), List);
                // Notes the toast count so that only the next tap's toasts are checked.
                int toasts = Device.Toasts.Count;

                // A tap on the recycled row must delete position 1's record with one toast,
                // leaving the table empty.
                Device.Click(button, 0);

                Assert.Equal(new[] { "Delete Successfuly ..." }, Device.Toasts.Skip(toasts));
                Assert.Equal(0, db.ExecuteScalar<int>("select count(*) from " + db.GetMapping(subjects[position]).TableName));
            }
        }
    }
}
