/*
 * Maps tblKarnamehHosh rows: an auto-incremented Id plus the six columns shared by the tblKarnameh
 * classes, with no TedadTrue/TedadFalse suffix pairs.
 */
using SQLite;

namespace TestEstekhdamiApp
{
    [Table("tblKarnamehHosh")]
    public class tblKarnamehHosh
    {
        [PrimaryKey, NotNull, AutoIncrement]
        public int Id { get; set; }

        public string ModatZaman { get; set; }
        public string TarikhAzmon { get; set; }
        public int TedadSoalat { get; set; }
        public int TedadTrue { get; set; }
        public int TedadFalse { get; set; }
        public float DarsadKolli { get; set; }
    }
}
