/*
 * Maps tblKarnamehEnglish rows: an auto-incremented Id, the six shared columns, then six
 * TedadTrue/TedadFalse int pairs.
 */
using SQLite;

namespace TestEstekhdamiApp
{
    [Table("tblKarnamehEnglish")]
    public class tblKarnamehEnglish
    {
        /// <summary>
        /// Id needs no value before insert; SQLite assigns the next row id and sqlite-net stores it
        /// back in the property.
        /// </summary>
        [PrimaryKey, NotNull, AutoIncrement]
        public int Id { get; set; }

        /// <summary>
        /// The string columns carry no NotNull attribute, so null strings are accepted.
        /// </summary>
        public string ModatZaman { get; set; }
        public string TarikhAzmon { get; set; }
        public int TedadSoalat { get; set; }
        public int TedadTrue { get; set; }
        public int TedadFalse { get; set; }
        public float DarsadKolli { get; set; }

        public int TedadTrueVajegan { get; set; }
        public int TedadFalseVajegan { get; set; }

        public int TedadTrueZamanha { get; set; }
        public int TedadFalseZamanha { get; set; }

        public int TedadTrueAsami { get; set; }
        public int TedadFalseAsami { get; set; }

        public int TedadTrueFell { get; set; }
        public int TedadFalseFell { get; set; }

        public int TedadTrueSefat { get; set; }
        public int TedadFalseSefat { get; set; }

        public int TedadTrueJomelat { get; set; }
        public int TedadFalseJomelat { get; set; }

    }
}
