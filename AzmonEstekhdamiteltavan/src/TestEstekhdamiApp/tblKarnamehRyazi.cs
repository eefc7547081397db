/*
 * Maps tblKarnamehRyazi rows: a generated Id, the six shared columns, and two TedadTrue/TedadFalse
 * pairs with the suffixes Ryazi and Amar.
 */
using SQLite;

namespace TestEstekhdamiApp
{
    [Table("tblKarnamehRyazi")]
    public class tblKarnamehRyazi
    {
        /// <summary>
        /// Id is assigned by SQLite on insert and written back to the object by sqlite-net.
        /// </summary>
        [PrimaryKey, NotNull, AutoIncrement]
        public int Id { get; set; }

        public string ModatZaman { get; set; }
        public string TarikhAzmon { get; set; }
        public int TedadSoalat { get; set; }
        public int TedadTrue { get; set; }
        public int TedadFalse { get; set; }
        public float DarsadKolli { get; set; }

        public int TedadTrueRyazi { get; set; }
        public int TedadFalseRyazi { get; set; }

        public int TedadTrueAmar { get; set; }
        public int TedadFalseAmar { get; set; }
    }
}
