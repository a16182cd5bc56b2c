/*
 * Converts between Base64 text and files or System.Drawing images. File readers load the whole
 * file into one byte array sized by its length and encode it. The writer decodes first and then
 * creates the output file. Image helpers decode into a MemoryStream and let Image.FromStream parse
 * it, or encode an image through ImageConverter. Null or empty text yields null from the image
 * readers, a null image yields an empty string, and other failures are rethrown to the caller.
 */
using System;
using System.IO;
using System.Drawing;

namespace Galdelin.Framework.Utils
{
    public class Base64ConvertUtil
    {
        /// <summary>
        /// Base64文字列に変換します。
        /// </summary>
        /// <param name="objectFilePath"></param>
        public static string convertToBase64(string objectFilePath)
        {
            try
            {
                FileStream fs = new FileStream(objectFilePath, FileMode.Open, FileAccess.Read);
                // The buffer is sized to the full file length, so the entire file is held in
                // memory before encoding.
                byte[] bytes = new byte[fs.Length];
                fs.Read(bytes, 0, bytes.Length);
                fs.Close();

                return Convert.ToBase64String(bytes);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 指定したパスにbase64文字列を変換しファイルを作成します。
        /// </summary>
        /// <param name="base64Text"></param>
        /// <param name="outputFilePath"></param>
        public static void convertFileFromBase64(string base64Text, string outputFilePath)
        {
            FileStream fs = null;

            try
            {
                // Decoding happens before the file is opened, so malformed Base64 throws
                // FormatException without creating or truncating the output file.
                byte[] buffer = Convert.FromBase64String(base64Text);
                // FileMode.Create overwrites any existing file at the path.
                fs = new FileStream(outputFilePath, FileMode.Create, FileAccess.Write);
                fs.Write(buffer, 0, buffer.Length);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }

        /// <summary>
        /// base64文字列をImageに変換します。
        /// </summary>
        /// <param name="base64Text"></param>
        public static Image convertImageFromBase64(string base64Text)
        {
            if (string.IsNullOrEmpty(base64Text))
                return null;

            try
            {
                byte[] buffer = Convert.FromBase64String(base64Text);

                MemoryStream memoryStream = new MemoryStream(buffer, 0, buffer.Length);
                // Writing moves Position to the end of the stream, so it is reset to 0 before
                // FromStream reads.
                memoryStream.Write(buffer, 0, buffer.Length);
                memoryStream.Position = 0;

                return Image.FromStream(memoryStream, true);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// バイナリをBase64に変換する処理。TextBoxにBase64を返す
        /// </summary>
        public static string filepathToBlob(string path)
        {
            try
            {

                // A missing file gives an empty string rather than an exception, unlike
                // convertToBase64.
                if (!File.Exists(path))
                    return "";

                var fstream = new FileStream(path, FileMode.Open, FileAccess.Read);
                var binData = new byte[fstream.Length];
                fstream.Read(binData, 0, binData.Length);
                fstream.Close();
                return Convert.ToBase64String(binData);
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// image型を文字列に変換うする（復元するため）
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        public static string imageToBlob(Image img)
        {

            try
            {
                // A null image yields an empty string, and streamToImage maps an empty string back
                // to null.
                if (img == null)
                    return "";

                var bytes = (byte[])new System.Drawing.ImageConverter().ConvertTo(img, typeof(byte[]));

                //文字列にする
                return Convert.ToBase64String(bytes);

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 文字列化されたimageデータをimage型に戻す
        /// </summary>
        /// <param name="strBLOB"></param>
        /// <returns></returns>
        public static Image streamToImage(string strBLOB)
        {
            if (string.IsNullOrEmpty(strBLOB))
                return null;

            byte[] blob = Convert.FromBase64String(strBLOB);

            // The stream is not disposed, because Image.FromStream requires its source stream to
            // stay open for the lifetime of the returned image.
            var memorystream = new System.IO.MemoryStream(blob);

            return Image.FromStream(memorystream);
        }
    }
}
