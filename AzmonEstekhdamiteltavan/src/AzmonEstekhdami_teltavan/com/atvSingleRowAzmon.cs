/*
 * Runs a timed multiple-choice exam over one subject's topics and can save the result as a row of
 * that subject's report table. OnCreate fills the subject and count spinners and wires the
 * buttons. The start button picks the subject by spinner position, draws random questions from
 * Soalat.db, zeroes a right and a wrong count per topic, and then NemayeshSoal shows one question
 * at a time. The radio group scores only the first choice on each question; the next button moves
 * on until the last question and then calls NemayeshKarnameh, which fixes the elapsed time and
 * fills one result row per topic. BtnSaveKarnameh_Click needs a started exam, because
 * DarsEntekhabi and the counters are set at start, and it takes its time from NemayeshKarnameh.
 * Subclasses change the layout, the asked topics and the end of the exam through the three virtual
 * members.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using SQLite;
using TestEstekhdamiApp;

namespace AzmonEstekhdami_teltavan.com
{
    /// <summary>
    /// Full exam: pick a subject and a question count, answer the questions one by one, see each topic's
    /// right and wrong counts with the time taken, and save the result as a report card of that subject in
    /// Karnameh.db, the one atvShowKarnameh lists.
    /// </summary>
    [Activity(Label = "آزمون کامل")]
    public class atvSingleRowAzmon : Activity
    {
        /// <summary>
        /// A subject: its label (as in atvShowKarnameh's spinner), its report table, and its topics, each as
        /// the question bank's qBakhsh code and a label. A topic's counts are stored in the table's
        /// TedadTrue{code} and TedadFalse{code} columns; intelligence has a single topic and no such columns.
        /// </summary>
        protected class Dars
        {
            public string Title;
            public Type Table;
            /// <summary>
            /// Mabahes and Onvanha run in parallel: the same index gives a topic's code and its
            /// label.
            /// </summary>
            public string[] Mabahes;
            public string[] Onvanha;

            public Dars(string title, Type table, params string[] mabahes)
            {
                Title = title;
                Table = table;
                // Each argument is split on ':' into code and label, so "Grammer:دستور زبان" gives
                // "Grammer" and "دستور زبان". An argument without a colon throws
                // IndexOutOfRangeException in the next line, and a label is cut at any further
                // colon.
                Mabahes = mabahes.Select(m => m.Split(':')[0]).ToArray();
                Onvanha = mabahes.Select(m => m.Split(':')[1]).ToArray();
            }
        }

        /// <summary>
        /// The order must match the titles in SpinnerMavadEmtehani, because the start button
        /// indexes this array by spinner position. No subject may have more than seven topics, the
        /// most rows NemayeshKarnameh can show.
        /// </summary>
        protected static readonly Dars[] Doros =
        {
            new Dars("زبان و ادبیات فارسی", typeof(tblKarnamehAdabyat), "ArayeAdabi:آرایه های ادبی", "TarikhAdabyat:تاریخ ادبیات", "Emla:املا", "Grammer:دستور زبان", "ManiShr:معنی شعر", "Ghaleb:قالب های شعری"),
            new Dars("معارف اسلامی", typeof(tblKarnamehMaaref), "Shenakht:شناخت", "Borhan:برهان", "Sefaat:صفات خدا", "Maad:معاد", "JF:جهان بینی و فطرت", "Ghorani:قرآن", "EDini:احکام دینی"),
            new Dars("فناوری اطلاعات", typeof(tblKarnamehIT), "Mabani:مبانی", "OS:سیستم عامل", "Word:Word", "Excel:Excel", "DB:پایگاه داده", "PP:PowerPoint", "Web:اینترنت"),
            new Dars("زبان انگلیسی عمومی", typeof(tblKarnamehEnglish), "Vajegan:واژگان", "Zamanha:زمان ها", "Asami:اسامی", "Fell:افعال", "Sefat:صفات", "Jomelat:جملات"),
            new Dars("اطلاعات عمومی و مسائل روز", typeof(tblKarnamehEO), "EO:اطلاعات عمومی", "Tarikh:تاریخ", "Ejtemaei:اجتماعی", "Ghanon:قانون اساسی", "Siasi:سیاسی", "ET:علم و فناوری"),
            new Dars("ریاضی و آمار مقدماتی", typeof(tblKarnamehRyazi), "Ryazi:ریاضی", "Amar:آمار"),
            new Dars("هوش و توانمندی های ذهنی", typeof(tblKarnamehHosh), "Hosh:هوش"),
        };

        protected Spinner SpinnerMavadEmtehani;
        /// <summary>
        /// Null until the first start. It is set from the spinner only when an exam starts, so a
        /// later spinner change does not alter a running exam.
        /// </summary>
        protected Dars DarsEntekhabi;
        Spinner SpinnerTedadSoalat;
        View layEntekhab, laySoalat;
        TextView txtvQNumber, txtvQMatn, txtvJavab, txtvPasokhTashrihi, txtvTedadTrue, txtvTedadFalse, txtvDarsadkolli;
        TextView[] txtvMatnGozineha;
        RadioGroup rdoGPasokhname;

        List<clsSoalatAzmon> soalat;
        int shomarehSoal;
        /// <summary>
        /// Set once the question on screen has been scored, so later choices on that question
        /// change no count.
        /// </summary>
        bool pasokhDadeShode;
        /// <summary>
        /// Keyed by the qBakhsh codes that MabahesAzmon returned at start.
        /// </summary>
        Dictionary<string, int> tedadTrue, tedadFalse;
        DateTime shoroAzmon;
        TimeSpan zamanAzmon;

        /// <summary>
        /// A subclass layout must hold every id looked up in OnCreate; only btnKarnameKolli and
        /// btnSaveKarnameh may be missing.
        /// </summary>
        protected virtual int LayoutAzmon => Resource.Layout.laySingleRowAzmon;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(LayoutAzmon);

            SpinnerMavadEmtehani = FindViewById<Spinner>(Resource.Id.SpinnerMavadEmtehani);
            SpinnerMavadEmtehani.Adapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleSpinnerItem, Doros.Select(d => d.Title).ToArray());
            SpinnerTedadSoalat = FindViewById<Spinner>(Resource.Id.SpinnerTedadSoalat);
            SpinnerTedadSoalat.Adapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleSpinnerItem, new[] { "5", "10", "20", "30" });

            layEntekhab = FindViewById<View>(Resource.Id.idTableLayoutEntekhab);
            laySoalat = FindViewById<View>(Resource.Id.idTableLayoutSoalat);
            txtvQNumber = FindViewById<TextView>(Resource.Id.txtvQNumber);
            txtvQMatn = FindViewById<TextView>(Resource.Id.txtvQMatn);
            txtvMatnGozineha = new[] { Resource.Id.txtvMatnGozine1, Resource.Id.txtvMatnGozine2, Resource.Id.txtvMatnGozine3, Resource.Id.txtvMatnGozine4 }
                .Select(id => FindViewById<TextView>(id)).ToArray();
            txtvJavab = FindViewById<TextView>(Resource.Id.txtvJavab);
            txtvPasokhTashrihi = FindViewById<TextView>(Resource.Id.txtvPasokhTashrihi);
            txtvTedadTrue = FindViewById<TextView>(Resource.Id.txtvTedadTrue);
            txtvTedadFalse = FindViewById<TextView>(Resource.Id.txtvTedadFalse);
            txtvDarsadkolli = FindViewById<TextView>(Resource.Id.txtvDarsadkolli);
            rdoGPasokhname = FindViewById<RadioGroup>(Resource.Id.rdoGPasokhname);
            rdoGPasokhname.CheckedChange += RdoGPasokhname_CheckedChange;

            FindViewById<Button>(Resource.Id.btnStartAzmon).Click += BtnStartAzmon_Click;
            FindViewById<Button>(Resource.Id.btnNextq).Click += BtnNextq_Click;
            Button btnKarnameKolli = FindViewById<Button>(Resource.Id.btnKarnameKolli);
            if (btnKarnameKolli != null)
                btnKarnameKolli.Click += (sender, e) => NemayeshKarnameh();
            Button btnSaveKarnameh = FindViewById<Button>(Resource.Id.btnSaveKarnameh);
            if (btnSaveKarnameh != null)
                btnSaveKarnameh.Click += BtnSaveKarnameh_Click;
        }

        /// <summary>The qBakhsh codes whose questions the exam asks: all the subject's topics.</summary>
        protected virtual string[] MabahesAzmon()
        {
            return DarsEntekhabi.Mabahes;
        }

        private void BtnStartAzmon_Click(object sender, EventArgs e)
        {
            DarsEntekhabi = Doros[SpinnerMavadEmtehani.SelectedItemPosition];
            // Reads the chosen count's text, so "20" gives 20.
            int tedad = int.Parse(SpinnerTedadSoalat.GetItemAtPosition(SpinnerTedadSoalat.SelectedItemPosition).ToString());
            string[] mabahes = MabahesAzmon();

            // That many of the topics' questions in random order, or all of them where the bank has fewer.
            var db = new SQLiteConnection(BankSoalat());
            // The query has one placeholder per topic, then the limit, and the arguments follow
            // the same order: three topics give "in (?,?,?) ... limit ?", bound to the three codes
            // and then tedad. Where no question matches, soalat is empty and NemayeshSoal(0)
            // throws on soalat[0].
            soalat = db.Query<clsSoalatAzmon>(
                "select * from tblSoalat where qBakhsh in (" + string.Join(",", mabahes.Select(m => "?")) + ") order by random() limit ?",
                mabahes.Cast<object>().Append(tedad).ToArray());
            // Every topic starts at zero, and each drawn question's qBakhsh is one of these keys
            // because the query filters on them.
            tedadTrue = mabahes.ToDictionary(m => m, m => 0);
            tedadFalse = mabahes.ToDictionary(m => m, m => 0);
            shoroAzmon = DateTime.Now;

            layEntekhab.Visibility = ViewStates.Gone;
            laySoalat.Visibility = ViewStates.Visible;
            NemayeshSoal(0);
        }

        /// <summary>The question bank ships as an asset and is copied into the data folder on first use.</summary>
        string BankSoalat()
        {
            string path = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "Soalat.db");
            // The file is copied only when absent, so a copy already in the folder is kept even if
            // the asset changes.
            if (!File.Exists(path))
            {
                using (var asset = Assets.Open("Soalat.db"))
                using (var file = File.Create(path))
                    asset.CopyTo(file);
            }
            return path;
        }

        void NemayeshSoal(int shomareh)
        {
            shomarehSoal = shomareh;
            // This is cleared before ClearCheck below, which is what lets the handler score the
            // new question.
            pasokhDadeShode = false;
            clsSoalatAzmon soal = soalat[shomareh];
            // One-based for display: index 2 of 10 questions shows question 3 of 10.
            txtvQNumber.Text = "سوال " + (shomareh + 1) + " از " + soalat.Count;
            txtvQMatn.Text = soal.qMatn;
            string[] gozineha = { soal.G1, soal.G2, soal.G3, soal.G4 };
            for (int i = 0; i < 4; i++)
                txtvMatnGozineha[i].Text = (i + 1) + ") " + gozineha[i];
            rdoGPasokhname.ClearCheck();
            txtvJavab.Text = "";
            txtvPasokhTashrihi.Text = "";
        }

        /// <summary>The first option chosen answers the question; Javab holds the right option's number.</summary>
        private void RdoGPasokhname_CheckedChange(object sender, RadioGroup.CheckedChangeEventArgs e)
        {
            // Skips a second choice on the same question and the -1 event that ClearCheck raises
            // when the next question is shown.
            if (pasokhDadeShode || e.CheckedId == -1)
                return;
            pasokhDadeShode = true;
            clsSoalatAzmon soal = soalat[shomarehSoal];
            int[] rdoha = { Resource.Id.rdo1, Resource.Id.rdo2, Resource.Id.rdo3, Resource.Id.rdo4 };
            // Compares the checked button's position plus one, as text, with Javab: rdo3 is
            // position 2, which gives "3". An id outside rdoha gives "0".
            bool dorost = (Array.IndexOf(rdoha, e.CheckedId) + 1).ToString() == soal.Javab;
            if (dorost)
                tedadTrue[soal.qBakhsh]++;
            else
                tedadFalse[soal.qBakhsh]++;

            txtvJavab.Text = (dorost ? "پاسخ درست است." : "پاسخ نادرست است.") + " گزینه درست: " + soal.Javab;
            txtvPasokhTashrihi.Text = soal.Pasokhtashrihi;
            txtvTedadTrue.Text = TedadTrueKol.ToString();
            txtvTedadFalse.Text = TedadFalseKol.ToString();
            // Two decimals, so one right out of three questions shows 33.33.
            txtvDarsadkolli.Text = DarsadKolli.ToString("F");
        }

        int TedadTrueKol => tedadTrue.Values.Sum();
        int TedadFalseKol => tedadFalse.Values.Sum();
        /// <summary>
        /// Divides by the number of questions drawn, not the number answered: 3 right of 10 drawn
        /// gives 30 even with only 4 answered. The float cast keeps 3/10 from becoming 0.
        /// </summary>
        float DarsadKolli => (float)TedadTrueKol / soalat.Count * 100;

        private void BtnNextq_Click(object sender, EventArgs e)
        {
            // After the last question, the next button ends the exam instead of moving on.
            if (shomarehSoal + 1 < soalat.Count)
                NemayeshSoal(shomarehSoal + 1);
            else
                NemayeshKarnameh();
        }

        /// <summary>Ends the exam: each topic's right and wrong counts, and the time taken.</summary>
        protected virtual void NemayeshKarnameh()
        {
            // Saving stores this value, so the time counts until the exam ends, not until the card
            // is saved.
            zamanAzmon = DateTime.Now - shoroAzmon;
            laySoalat.Visibility = ViewStates.Gone;
            FindViewById<View>(Resource.Id.idTableLayoutKarnameKolli).Visibility = ViewStates.Visible;

            int[] bakhshRows = { Resource.Id.txtvBakhshRow1, Resource.Id.txtvBakhshRow2, Resource.Id.txtvBakhshRow3, Resource.Id.txtvBakhshRow4, Resource.Id.txtvBakhshRow5, Resource.Id.txtvBakhshRow6, Resource.Id.txtvBakhshRow7 };
            int[] trueRows = { Resource.Id.txtvTedadTrueRow1, Resource.Id.txtvTedadTrueRow2, Resource.Id.txtvTedadTrueRow3, Resource.Id.txtvTedadTrueRow4, Resource.Id.txtvTedadTrueRow5, Resource.Id.txtvTedadTrueRow6, Resource.Id.txtvTedadTrueRow7 };
            int[] falseRows = { Resource.Id.txtvTedadFalseRow1, Resource.Id.txtvTedadFalseRow2, Resource.Id.txtvTedadFalseRow3, Resource.Id.txtvTedadFalseRow4, Resource.Id.txtvTedadFalseRow5, Resource.Id.txtvTedadFalseRow6, Resource.Id.txtvTedadFalseRow7 };
            for (int i = 0; i < bakhshRows.Length; i++)
            {
                // Rows past the topic count are hidden: a two-topic subject shows rows 1 and 2 and
                // hides rows 3 to 7.
                bool hast = i < DarsEntekhabi.Mabahes.Length;
                ((View)FindViewById<TextView>(bakhshRows[i]).Parent).Visibility = hast ? ViewStates.Visible : ViewStates.Gone;
                if (!hast)
                    continue;
                string mabhas = DarsEntekhabi.Mabahes[i];
                FindViewById<TextView>(bakhshRows[i]).Text = DarsEntekhabi.Onvanha[i];
                // Every topic of the subject is looked up here. A subclass that asks fewer topics
                // through MabahesAzmon has to override this method, or the missing keys throw
                // KeyNotFoundException.
                FindViewById<TextView>(trueRows[i]).Text = tedadTrue[mabhas].ToString();
                FindViewById<TextView>(falseRows[i]).Text = tedadFalse[mabhas].ToString();
            }
            // hh is the hours part of the span, so 65 seconds shows 00:01:05 and whole days are
            // dropped.
            FindViewById<TextView>(Resource.Id.txtvZamanSeparyShode).Text = zamanAzmon.ToString(@"hh\:mm\:ss");
        }

        /// <summary>One report card row in the subject's table, created where it does not exist yet.</summary>
        private void BtnSaveKarnameh_Click(object sender, EventArgs e)
        {
            string docPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "Karnameh.db");
            var db = new SQLiteConnection(docPath);
            db.CreateTable(DarsEntekhabi.Table);

            // The table type needs a public parameterless constructor.
            object karnameh = Activator.CreateInstance(DarsEntekhabi.Table);
            var persian = new PersianCalendar();
            DateTime emrooz = DateTime.Now;
            Set(karnameh, "ModatZaman", zamanAzmon.ToString(@"hh\:mm\:ss"));
            // Year, month and day by the Persian calendar, with month and day padded to two
            // digits, so month 7 and day 3 end in /07/03.
            Set(karnameh, "TarikhAzmon", persian.GetYear(emrooz) + "/" + persian.GetMonth(emrooz).ToString("00") + "/" + persian.GetDayOfMonth(emrooz).ToString("00"));
            Set(karnameh, "TedadSoalat", soalat.Count);
            Set(karnameh, "TedadTrue", TedadTrueKol);
            Set(karnameh, "TedadFalse", TedadFalseKol);
            Set(karnameh, "DarsadKolli", DarsadKolli);
            foreach (string mabhas in DarsEntekhabi.Mabahes)
            {
                // Columns are named by topic code, as in TedadTrueEmla. The same rule on narrowed
                // topics as in NemayeshKarnameh holds for these lookups.
                Set(karnameh, "TedadTrue" + mabhas, tedadTrue[mabhas]);
                Set(karnameh, "TedadFalse" + mabhas, tedadFalse[mabhas]);
            }
            db.Insert(karnameh);
            Toast.MakeText(this, "کارنامه ذخیره شد.", ToastLength.Short).Show();
        }

        static void Set(object karnameh, string column, object value)
        {
            // GetProperty gives null for a name the type lacks, and ?. then skips it, so
            // intelligence's per-topic counts are dropped. SetValue does not convert, so each
            // value's type must match the property's type.
            karnameh.GetType().GetProperty(column)?.SetValue(karnameh, value);
        }
    }
}
