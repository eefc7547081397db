/*
 * Maps tblKarnamehMaaref rows via sqlite-net: a generated Id, the shared six-column block, and
 * seven TedadTrue/TedadFalse int pairs, one per suffix.
 */
using SQLite;

namespace TestEstekhdamiApp
{
    [Table("tblKarnamehMaaref")]
    public class tblKarnamehMaaref
    {
        /// <summary>
        /// NotNull on an auto-incremented primary key puts no extra burden on callers, because
        /// SQLite supplies the value on insert.
        /// </summary>
        [PrimaryKey, NotNull, AutoIncrement]
        public int Id { get; set; }

        public string ModatZaman { get; set; }
        public string TarikhAzmon { get; set; }
        public int TedadSoalat { get; set; }
        public int TedadTrue { get; set; }
        public int TedadFalse { get; set; }
        /// <summary>
        /// A float property maps to a REAL column, and stored values come back as single precision.
        /// </summary>
        public float DarsadKolli { get; set; }

        public int TedadTrueShenakht { get; set; }
        public int TedadFalseShenakht { get; set; }

        public int TedadTrueBorhan { get; set; }
        public int TedadFalseBorhan { get; set; }

        public int TedadTrueSefaat { get; set; }
        public int TedadFalseSefaat { get; set; }

        public int TedadTrueMaad { get; set; }
        public int TedadFalseMaad { get; set; }

        public int TedadTrueJF { get; set; }
        public int TedadFalseJF { get; set; }

        public int TedadTrueGhorani { get; set; }
        public int TedadFalseGhorani { get; set; }

        public int TedadTrueEDini { get; set; }
        public int TedadFalseEDini { get; set; }
    }
}
