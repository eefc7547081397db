/*
 * Maps tblKarnamehIT rows: a generated Id, the six shared columns, then seven TedadTrue/TedadFalse
 * int pairs, which ties it with tblKarnamehMaaref for the most pairs.
 */
using SQLite;

namespace TestEstekhdamiApp
{
    [Table("tblKarnamehIT")]
    public class tblKarnamehIT
    {
        /// <summary>
        /// The attribute order differs from some sibling classes but has no effect; PrimaryKey,
        /// AutoIncrement and NotNull all apply to Id.
        /// </summary>
        [PrimaryKey, AutoIncrement, NotNull]
        public int Id { get; set; }

        public string ModatZaman { get; set; }
        public string TarikhAzmon { get; set; }
        public int TedadSoalat { get; set; }
        public int TedadTrue { get; set; }
        public int TedadFalse { get; set; }
        public float DarsadKolli { get; set; }

        /// <summary>
        /// Column names come from property names, so renaming a pair property makes sqlite-net read
        /// a different column.
        /// </summary>
        public int TedadTrueMabani { get; set; }
        public int TedadFalseMabani { get; set; }

        public int TedadTrueOS { get; set; }
        public int TedadFalseOS { get; set; }

        public int TedadTrueWord { get; set; }
        public int TedadFalseWord { get; set; }

        public int TedadTrueExcel { get; set; }
        public int TedadFalseExcel { get; set; }

        public int TedadTrueDB { get; set; }
        public int TedadFalseDB { get; set; }

        public int TedadTruePP { get; set; }
        public int TedadFalsePP { get; set; }

        public int TedadTrueWeb { get; set; }
        public int TedadFalseWeb { get; set; }
    }
}
