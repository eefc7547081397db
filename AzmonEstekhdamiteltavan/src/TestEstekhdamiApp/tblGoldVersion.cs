/*
 * Maps table tblGoldVersion to one text column, strBuy, with no primary key.
 */
namespace TestEstekhdamiApp
{
    [SQLite.Table("tblGoldVersion")]
    public class tblGoldVersion
    {
        public string strBuy { get; set; }
    }
}
