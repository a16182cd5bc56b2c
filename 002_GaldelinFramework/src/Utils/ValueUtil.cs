/*
 * Converts loosely typed object values to string, bool or double, returning a caller-supplied
 * fallback instead of throwing when conversion fails.
 */
using Galdelin.Framework.DataClient.Model;
using System;
using Galdelin.Framework.DataClient;

namespace Galdelin.Framework.Utils
{
    public class ValueUtil
    {
        public static string tryGetString(object value,string tempValue = "")
        {
            try
            {
                // A null value throws NullReferenceException here, and the catch answers it with
                // tempValue.
                return value.ToString();
            }
            catch (Exception) 
            {
                return tempValue;
            }
        }

        /// <summary>
        /// 指定位置の1文字を文字列として取得します。
        /// </summary>
        /// <param name="value"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static string getAsStringIndexOf(object value,int index)
        {
            // Example: "ABC" with index 2 needs a length of 3 and returns "C"; index 3 needs a
            // length of 4 and returns an empty string.
            int checkLength = index + 1;
            if (value == null || value == DBNull.Value || index < 0)
                return "";
            if (value.ToString().Length < checkLength)
                return "";
            else
                return value.ToString().Substring(index,1);
        }

        public static bool tryGetBool(object value, bool tempValue = false)
        {
            try
            {
                // bool.Parse accepts only true or false, ignoring case and surrounding whitespace;
                // anything else, including null, returns tempValue.
                return bool.Parse(value.ToString());
            }
            catch (Exception)
            {
                return tempValue;
            }
        }

        public static double tryGetNum(object value,double tempValue = -1)
        {
            try
            {
                // Null is turned into an exception so it takes the same fallback path as
                // unparsable text. Parsing uses the current culture.
                if(value == null)
                {
                    throw new Exception();
                }
                return double.Parse(value.ToString());
            }
            catch(Exception)
            {
                return tempValue;
            }
        }
    }
}
