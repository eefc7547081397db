using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Views;
using Android.Widget;
using AzmonEstekhdami_teltavan.com;
using SQLite;
using StandIn;
using TestEstekhdamiApp;
using Xunit;

namespace Tests
{
    public class ExamTests : DeviceTest
    {
        public class Soal
        {
            public string Javab { get; set; }
            public string qBakhsh { get; set; }
        }

        static string Text(string id) => ((TextView)Device.Find(id)).Text;

        /// <summary>The shown question as the shipped bank has it.</summary>
        static Soal Shown() =>
            new SQLiteConnection(Path.Combine(Device.AppDirectory, "Assets", "Soalat.db"))
                .Query<Soal>("select Javab, qBakhsh from tblSoalat where qMatn = ?", Text("txtvQMatn")).Single();

        /// <summary>
        /// Javab holds the right option, 1 to 4; a wrong answer takes the next option round, so
        /// Javab 3 clicks rdo4 and Javab 4 clicks rdo1.
        /// </summary>
        static Soal Answer(bool right)
        {
            var soal = Shown();
            int option = right ? int.Parse(soal.Javab) : int.Parse(soal.Javab) % 4 + 1;
            Device.Click("rdo" + option);
            return soal;
        }

        [Fact]
        public void FullExamCountsTheAnswersPerTopicAndSavesTheReportCard()
        {
            Device.Start(Device.MainLauncher);
            Device.Click("btnStartAzmon");
            Assert.IsType<atvSingleRowAzmon>(Device.Top);
            Device.Select("SpinnerMavadEmtehani", 5);
            Device.Click("btnStartAzmon");

            // Five asked, four in the bank for mathematics: right, wrong, unanswered, right.
            Assert.Equal("سوال 1 از 4", Text("txtvQNumber"));
            var soalha = new List<Soal> { Answer(true) };
            Assert.StartsWith("پاسخ درست است.", Text("txtvJavab"));
            Assert.NotEqual("", Text("txtvPasokhTashrihi"));
            Device.Click("btnNextq");
            soalha.Add(Answer(false));
            // The percentage counts right answers over all four questions, not over those
            // answered: 1 right of 4 gives 25.00.
            Assert.Equal(("1", "1", "25.00"), (Text("txtvTedadTrue"), Text("txtvTedadFalse"), Text("txtvDarsadkolli")));
            Device.Click("btnNextq");
            // Two clicks leave the third question unanswered, so it never enters soalha.
            Device.Click("btnNextq");
            soalha.Add(Answer(true));
            Device.Click("btnNextq");

            // Index 1 is the question answered wrong, so it counts only in False; the unanswered
            // question is in neither.
            int True(string topic) => soalha.Where((s, i) => s.qBakhsh == topic && i != 1).Count();
            int False(string topic) => soalha[1].qBakhsh == topic ? 1 : 0;
            Assert.Equal(("ریاضی", True("Ryazi").ToString(), False("Ryazi").ToString()), (Text("txtvBakhshRow1"), Text("txtvTedadTrueRow1"), Text("txtvTedadFalseRow1")));
            // Subject 5 offers two topics in the section test below, so the third topic row's
            // parent is hidden.
            Assert.Equal(ViewStates.Gone, ((View)Device.Top.FindViewById<TextView>(Resource.Id.txtvBakhshRow3).Parent).Visibility);
            Device.Click("btnSaveKarnameh");

            var card = Database("Karnameh.db").Table<tblKarnamehRyazi>().Single();
            // Two right of four questions gives 50 percent.
            Assert.Equal((4, 2, 1, 50f), (card.TedadSoalat, card.TedadTrue, card.TedadFalse, card.DarsadKolli));
            Assert.Equal((True("Ryazi"), False("Ryazi"), True("Amar"), False("Amar")), (card.TedadTrueRyazi, card.TedadFalseRyazi, card.TedadTrueAmar, card.TedadFalseAmar));
        }

        [Fact]
        public void ResultCanBeAskedEarlyAndASubjectWithoutTopicColumnsSavesItsTotals()
        {
            Device.Start(typeof(atvSingleRowAzmon));
            Device.Select("SpinnerMavadEmtehani", 6);
            Device.Click("btnStartAzmon");
            Answer(false);
            Device.Click("btnKarnameKolli");
            Assert.Equal(("هوش", "0", "1"), (Text("txtvBakhshRow1"), Text("txtvTedadTrueRow1"), Text("txtvTedadFalseRow1")));
            Device.Click("btnSaveKarnameh");

            var card = Database("Karnameh.db").Table<tblKarnamehHosh>().Single();
            // Only one question was answered, yet the card counts the subject's three questions.
            Assert.Equal((3, 0, 1), (card.TedadSoalat, card.TedadTrue, card.TedadFalse));
        }

        [Fact]
        public void SectionExamAsksOnlyTheChosenTopic()
        {
            Device.Start(Device.MainLauncher);
            Device.Click("btnStartAzmonBakhshBakhsh");
            Assert.IsType<atvAzmonBakhshBakhsh>(Device.Top);
            Device.Select("SpinnerMavadEmtehani", 5);
            var bakhsh = (Spinner)Device.Find("SpinnerBakhsh");
            // The topic spinner's items follow the chosen subject: two topics for subject 5 and
            // six for subject 0.
            Assert.Equal(2, bakhsh.Adapter.Count);
            Device.Select("SpinnerMavadEmtehani", 0);
            Assert.Equal(6, bakhsh.Adapter.Count);
            Device.Select("SpinnerBakhsh", 2);
            Device.Click("btnStartAzmon");

            Assert.Equal("Emla", Answer(true).qBakhsh);
            Device.Click("btnNextq");
            Assert.Equal("Emla", Answer(false).qBakhsh);
            Assert.Equal(("1", "1", "50.00"), (Text("txtvTedadTrue"), Text("txtvTedadFalse"), Text("txtvDarsadkolli")));
            Device.Click("btnNextq");
            Assert.Equal(ViewStates.Gone, Device.Top.FindViewById<Button>(Resource.Id.btnNextq).Visibility);
        }
    }
}
