/*
 * Names the data set, table and column strings that address year records, matching the Id, Enable,
 * Value and Eto properties of YearInfoContentModel.
 */
namespace Galdelin.Nengajou.Models.DataBases
{
    public class YearInfoTable
    {
        public static readonly string DataSetName = "INFO";
        public static readonly string DataTableName = "YEAR";

        public static readonly string Id = "ID";
        public static readonly string Enable = "ENABLE";
        public static readonly string Value = "VALUE";
        public static readonly string Eto = "ETO";
    }


    
}
