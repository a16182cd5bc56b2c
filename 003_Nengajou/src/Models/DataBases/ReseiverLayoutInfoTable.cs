/*
 * Holds the element names used in the layout XML documents. One group names the editing layout's
 * data set, table, ID, name and the LBL element with its child fields. The other group names the
 * print layout's data set, its table and its two ID fields. CreateReseiverLayoutForPrintObserver
 * reads layout elements and writes print elements by these names.
 */
using System.Xml.Linq;

namespace Galdelin.Nengajou.Models.DataBases
{
    public class ReseiverLayoutInfoTable
    {
        public ReseiverLayoutInfoTable()
        {
        }

        public static readonly string DataSetName = "LAYOUT";
        public static readonly string DataTableName = "RESEIVER_LAYOUT";
        public static readonly string Id = "ID";
        public static readonly string Name = "NAME";
        public static readonly string label = "LBL";
        /// <summary>
        /// label_Name has the same string as Name, so a NAME child is told apart only by its parent
        /// element.
        /// </summary>
        public static readonly string label_Name = "NAME";
        public static readonly string label_FontSize = "F_SIZE";
        public static readonly string label_FontFamily = "F_FAMILY";
        public static readonly string label_FontColor = "F_COLOR";
        public static readonly string label_X = "X";
        public static readonly string label_Y = "Y";
        public static readonly string label_Width = "WIDTH";
        public static readonly string label_Height = "HEIGHT";
        public static readonly string label_Value = "VALUE";


        public static readonly string PrintDataSetName = "PRINT_LAYOUT";
        public static readonly string PrintDataTableName = "PRINT_RESEIVER_LAYOUT";
        public static readonly string PrintPersonalId = "PID";
        public static readonly string PrintReseiverLayoutId = "RLID";
    }
}
