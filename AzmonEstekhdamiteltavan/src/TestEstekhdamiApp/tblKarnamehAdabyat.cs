/*
 * Maps rows of tblKarnamehAdabyat through sqlite-net attributes: a generated Id, the six columns
 * every tblKarnameh class here shares, then six TedadTrue/TedadFalse int pairs, one per suffix.
 */
using SQLite;

namespace TestEstekhdamiApp
{
    [Table("tblKarnamehAdabyat")]
    public class tblKarnamehAdabyat
    {
        /// <summary>
        /// On insert, sqlite-net lets SQLite assign Id and writes the new value back to the object.
        /// </summary>
        [PrimaryKey, NotNull, AutoIncrement]
        public int Id { get; set; }

        public string ModatZaman { get; set; }
        public string TarikhAzmon { get; set; }
        public int TedadSoalat { get; set; }
        public int TedadTrue { get; set; }
        public int TedadFalse { get; set; }
        public float DarsadKolli { get; set; }

        public int TedadTrueArayeAdabi { get; set; }
        public int TedadFalseArayeAdabi { get; set; }

        public int TedadTrueTarikhAdabyat { get; set; }
        public int TedadFalseTarikhAdabyat { get; set; }

        public int TedadTrueEmla { get; set; }
        public int TedadFalseEmla { get; set; }

        public int TedadTrueGrammer { get; set; }
        public int TedadFalseGrammer { get; set; }

        public int TedadTrueManiShr { get; set; }
        public int TedadFalseManiShr { get; set; }

        public int TedadTrueGhaleb { get; set; }
        public int TedadFalseGhaleb { get; set; }


    }
}
