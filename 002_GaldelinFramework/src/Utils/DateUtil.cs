/*
 * Maps a year, given as a decimal string, to the Japanese name of its zodiac animal by taking the
 * year modulo 12.
 */
namespace Galdelin.Framework.Utils
{
    public class DateUtil
    {

        //---------------------------------------------------------------------
        // 干支名を返す。
        //---------------------------------------------------------------------
        public static string GetEto( string year )
        {
            //干支の最初は子年（西暦４年にあたる）とする。
            int work = 0;
            int sngYear = 0;

            //年の入力はあるか？
            if ( int.TryParse( year, out sngYear ) == true )
                work = sngYear;
            // Unparsable text leaves work at 0, so unparsable input, zero and negative years all
            // return an empty string.
            if ( work <= 0 )
                return "";

            //ワークを１２で割った余りは？
            work = work % 12;

            //子年からの経過年数
            switch ( work )
            {
                // Example: 2024 % 12 = 8, so the year "2024" returns "たつ". Year 4 gives remainder
                // 4 and returns "ね", the start of the cycle.
                case 0: return "さる";
                case 1: return "とり";
                case 2: return "いぬ";
                case 3: return "い";
                case 4: return "ね";
                case 5: return "うし";
                case 6: return "とら";
                case 7: return "う";
                case 8: return "たつ";
                case 9: return "み";
                case 10: return "うま";
                case 11: return "ひつじ";
            }

            return "";

        }
    }
}
