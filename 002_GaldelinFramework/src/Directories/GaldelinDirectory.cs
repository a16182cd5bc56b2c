/*
 * Builds a path by adding a backslash and "Galdelin" to the user's local application data folder,
 * without creating the directory.
 */
using System;

namespace Galdelin.Framework.Directories
{
    /// <summary>
    /// Galdelin製品の共通ディレクトリです。
    /// </summary>
    public class GaldelinDirectory
    {
        /// <summary>
        /// Galdelin製品が共通で使うデータディレクトリのパスを取得します。
        /// </summary>
        public static string getGaldelinsCommonDirectory()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Galdelin";
        }
    }
}
