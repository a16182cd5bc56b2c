/*
 * Holds the data set name, the table name and three column names for the font-family table as
 * static read-only strings, so they can be looked up by name.
 */
namespace Galdelin.Nengajou.Models.DataBases
{
    public class FontFamilyInfoTable
    {
        //データセットメンバの定義
        public static readonly string DataSetName   = "INFO";
        public static readonly string DataTableName = "F_FAMILY";

        public static readonly string Id            = "ID";
        public static readonly string Enable        = "ENABLE";
        public static readonly string Name          = "NAME";
    }
}
