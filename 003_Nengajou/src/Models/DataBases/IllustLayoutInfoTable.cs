namespace Galdelin.Nengajou.Models.DataBases
{
    /// <summary>
    /// イラストレイアウト情報テーブルクラスです。
    /// </summary>
    public class IllustLayoutInfoTable
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public IllustLayoutInfoTable()
        {
        }

        /// <summary>
        /// テーブル情報のデータセット名です。
        /// </summary>
        public static readonly string DataSetName = "LAYOUT";
        /// <summary>
        /// テーブル情報のデータテーブル名です。
        /// </summary>
        public static readonly string DataTableName = "ILLUST_LAYOUT";
        /// <summary>
        /// テーブル情報のレイアウトIDです。
        /// </summary>
        public static readonly string Id = "ID";
        /// <summary>
        /// テーブル情報の適応年です。
        /// </summary>
        public static readonly string Year = "YEAR";
        /// <summary>
        /// テーブル情報のレイアウト名です。
        /// </summary>
        public static readonly string Name = "NAME";
        /// <summary>
        /// テーブル情報のラベルレイアウトテーブル名です。
        /// </summary>
        public static readonly string label = "LBL";
        /// <summary>
        /// テーブル情報のラベルレイアウトラベル名です。
        /// </summary>
        public static readonly string label_Name = "NAME";
        /// <summary>
        /// テーブル情報のラベルレイアウトフォントサイズです。
        /// </summary>
        public static readonly string label_FontSize = "F_SIZE";
        /// <summary>
        /// テーブル情報のラベルレイアウトフォントファミリーです。
        /// </summary>
        public static readonly string label_FontFamily = "F_FAMILY";
        /// <summary>
        /// テーブル情報のラベルレイアウトフォントカラーです。
        /// </summary>
        public static readonly string label_FontColor = "F_COLOR";
        /// <summary>
        /// テーブル情報のラベルレイアウトX軸値です。
        /// </summary>
        public static readonly string label_X = "X";
        /// <summary>
        /// テーブル情報のラベルレイアウトY軸値です。
        /// </summary>
        public static readonly string label_Y = "Y";
        /// <summary>
        /// テーブル情報のラベルレイアウト幅値です。
        /// </summary>
        public static readonly string label_Width = "WIDTH";
        /// <summary>
        /// テーブル情報のラベルレイアウト縦幅値です。
        /// </summary>
        public static readonly string label_Height = "HEIGHT";
        /// <summary>
        /// テーブル情報のラベルレイアウト文字列値です。
        /// </summary>
        public static readonly string label_Value = "VALUE";
        /// <summary>
        /// テーブル情報のイラストレイアウトテーブル名です。
        /// </summary>
        public static readonly string illust = "ILLUST";
        /// <summary>
        /// テーブル情報のイラストレイアウトイラスト名です。
        /// </summary>
        public static readonly string illust_Name = "NAME";
        /// <summary>
        /// テーブル情報のイラストレイアウトX軸値です。
        /// </summary>
        public static readonly string illust_X = "X";
        /// <summary>
        /// テーブル情報のイラストレイアウトY軸値です。
        /// </summary>
        public static readonly string illust_Y = "Y";
        /// <summary>
        /// テーブル情報のイラストレイアウト幅値です。
        /// </summary>
        public static readonly string illust_Width = "WIDTH";
        /// <summary>
        /// テーブル情報のイラストレイアウト縦幅値です。
        /// </summary>
        public static readonly string illust_Height = "HEIGHT";
        /// <summary>
        /// テーブル情報のイラストレイアウト画像名値です。
        /// </summary>
        public static readonly string illust_Image = "IMG";

        /// <summary>
        /// テーブル情報のデータセット名です。
        /// </summary>
        public static readonly string PrintDataSetName = "PRINT_LAYOUT";
        /// <summary>
        /// テーブル情報のデータテーブル名です。
        /// </summary>
        public static readonly string PrintDataTableName = "PRINT_ILLUST_LAYOUT";
    }
}
