/*
 * Maps tblKarnamehEO rows with sqlite-net: a generated Id, the shared six-column block, then six
 * TedadTrue/TedadFalse int pairs.
 */
using SQLite;

namespace TestEstekhdamiApp
{
    /// <summary>
    /// The Table attribute fixes the table name, so renaming the class does not move its data to
    /// another table.
    /// </summary>
    [Table("tblKarnamehEO")]
    public class tblKarnamehEO
    {
        [PrimaryKey, AutoIncrement, NotNull]
        public int Id { get; set; }

        public string ModatZaman { get; set; }
        public string TarikhAzmon { get; set; }
        public int TedadSoalat { get; set; }
        public int TedadTrue { get; set; }
        public int TedadFalse { get; set; }
        /// <summary>
        /// DarsadKolli is the only float property here and maps to a REAL column; the rest are int
        /// or string.
        /// </summary>
        public float DarsadKolli { get; set; }

        public int TedadTrueEO { get; set; }
        public int TedadFalseEO { get; set; }

        public int TedadTrueTarikh { get; set; }
        public int TedadFalseTarikh { get; set; }

        public int TedadTrueEjtemaei { get; set; }
        public int TedadFalseEjtemaei { get; set; }

        public int TedadTrueGhanon { get; set; }
        public int TedadFalseGhanon { get; set; }

        public int TedadTrueSiasi { get; set; }
        public int TedadFalseSiasi { get; set; }

        public int TedadTrueET { get; set; }
        public int TedadFalseET { get; set; }
    }
}
