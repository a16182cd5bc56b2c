/*
 * Builds the absolute locations of the program's XML data, layout, print-layout and image files
 * under the shared directory returned by GaldelinDirectory.getGaldelinsCommonDirectory. Each
 * getter concatenates that base, the NengajouGaldelin root segment, one subdirectory segment and,
 * for the file getters, one file name, so every piece must bring its own leading backslash.
 * Nothing is cached or created: each call asks for the base again and returns a plain string,
 * leaving directory creation and file access to callers.
 */
using System;
using Galdelin.Framework.Directories;

namespace Galdelin.Nengajou.Models.DataBases
{
	public class FilePathDataBase
	{
		/// <summary>
		/// Segments are joined by plain string concatenation, not Path.Combine, so the leading
		/// backslash on each one is what separates it from the segment before it.
		/// </summary>
		public static readonly String NengajouGaldelinRootDirectory = "\\NengajouGaldelin";
		public static readonly String NengajouGaldelinInfoDirectory = "\\INFO";
		public static readonly String NengajouGaldelinLayoutDirectory = "\\LAYOUT_INFO";
		public static readonly String NengajouGaldelinReseiverDirectory = "RESEIVER";
		public static readonly String NengajouGaldelinIllustDirectory = "\\ILLUST";
		public static readonly String NengajouGaldelinPrintoutInfoDirectory = "\\PRINTOUT_INFO";

		/// <summary>
		/// These names are appended after a directory segment; for example, with a base of
		/// C:\Common, getGroupFilePath returns C:\Common\NengajouGaldelin\INFO\GROUP_INFO.xml.
		/// </summary>
		public static readonly String MyPersonalInfoFile    = "\\MY_PERSONAL_INFO.xml";
		public static readonly String OtherPersonalInfoFile = "\\OTHER_PERSONAL_INFO.xml";
		public static readonly String GroupInfoFile = "\\GROUP_INFO.xml";
		public static readonly String PostInfoFile  = "\\POST_INFO.xml";
		public static readonly String YearInfoFile  = "\\YEAR_INFO.xml";
		public static readonly String NPFInfoFile   = "\\NPF_INFO.xml";
		public static readonly String FontFamilyFile = "\\FONT_FAMILY_INFO.xml";

		public static readonly String IllustFile = "\\DEFAULT_IMAGE.jpg";

		/// <summary>
		/// Screen layouts go under the LAYOUT_INFO folder, while the PRINT_ variants below go under
		/// PRINTOUT_INFO; both pairs are split into receiver and illustration layouts.
		/// </summary>
		public static readonly String ReseiverLayoutFile = "\\RESEIVER_LAYOUT.xml";
		public static readonly String IllustLayoutFile = "\\Illust_LAYOUT.xml";

		public static readonly String PrintoutReseiverLayoutFile = "\\PRINT_RESEIVER_LAYOUT.xml";
		public static readonly String PrintoutIllustLayoutFile = "\\PRINT_ILLUST_LAYOUT.xml";

		/// <summary>
		/// Returns the folder only, with no trailing backslash, so a file name constant can be
		/// appended directly to give the same string as the matching file getter.
		/// </summary>
		public static String getInfoDirectory(){
			return GaldelinDirectory.getGaldelinsCommonDirectory() + NengajouGaldelinRootDirectory + NengajouGaldelinInfoDirectory;}

		public static String getLayoutInfoDirectory(){
			return GaldelinDirectory.getGaldelinsCommonDirectory() + NengajouGaldelinRootDirectory + NengajouGaldelinLayoutDirectory;}

		public static String getPrintLayoutDirectory(){
			return GaldelinDirectory.getGaldelinsCommonDirectory() + NengajouGaldelinRootDirectory + NengajouGaldelinPrintoutInfoDirectory;
		}

		public static String getIllustDirectoryPath(){
			return GaldelinDirectory.getGaldelinsCommonDirectory() + NengajouGaldelinRootDirectory + NengajouGaldelinIllustDirectory;}

		/// <summary>
		/// 自分のPersonalInfoのPath
		/// </summary>
		/// <returns>The personal file path.</returns>
		public static String getMyPersonalFilePath(){
			// Equals getInfoDirectory() + MyPersonalInfoFile; the INFO-folder getters below differ
			// only in the final file name.
			return GaldelinDirectory.getGaldelinsCommonDirectory() + NengajouGaldelinRootDirectory + NengajouGaldelinInfoDirectory + MyPersonalInfoFile;
		}

		/// <summary>
		/// 年賀状送信先リストのPath
		/// </summary>
		/// <returns>The personal file path.</returns>
		public static String getOtherPersonalFilePath(){
			return GaldelinDirectory.getGaldelinsCommonDirectory() + NengajouGaldelinRootDirectory + NengajouGaldelinInfoDirectory + OtherPersonalInfoFile;
		}

		public static String getGroupFilePath(){
			return GaldelinDirectory.getGaldelinsCommonDirectory() + NengajouGaldelinRootDirectory + NengajouGaldelinInfoDirectory + GroupInfoFile;
		}

		public static String getPostFilePath(){
			return GaldelinDirectory.getGaldelinsCommonDirectory() + NengajouGaldelinRootDirectory + NengajouGaldelinInfoDirectory + PostInfoFile;
		}

		public static String getYearFilePath(){
			return GaldelinDirectory.getGaldelinsCommonDirectory() + NengajouGaldelinRootDirectory + NengajouGaldelinInfoDirectory + YearInfoFile;
		}

		public static String getNamePostFilePath(){
			return GaldelinDirectory.getGaldelinsCommonDirectory() + NengajouGaldelinRootDirectory + NengajouGaldelinInfoDirectory + NPFInfoFile;
		}

		public static String getFontFamilyFilePath(){
			return GaldelinDirectory.getGaldelinsCommonDirectory() + NengajouGaldelinRootDirectory + NengajouGaldelinInfoDirectory + FontFamilyFile;
		}

		public static String getIllustFileFilePath(){
			// The image lives in the ILLUST folder, not INFO, so this equals
			// getIllustDirectoryPath() + IllustFile.
			return GaldelinDirectory.getGaldelinsCommonDirectory() + NengajouGaldelinRootDirectory + NengajouGaldelinIllustDirectory + IllustFile;
		}

		/// <summary>
		/// 年賀状送信先リストのレイアウト情報が格納されたPath
		/// </summary>
		/// <returns>The reseiver layout file path.</returns>
		public static String getReseiverLayoutFilePath(){
			return GaldelinDirectory.getGaldelinsCommonDirectory() + NengajouGaldelinRootDirectory + NengajouGaldelinLayoutDirectory + 
				ReseiverLayoutFile;
		}

		public static String getIllustLayoutFilePath(){
			return GaldelinDirectory.getGaldelinsCommonDirectory() + NengajouGaldelinRootDirectory + NengajouGaldelinLayoutDirectory + 
				IllustLayoutFile;
		}

		public static String getPrintoutReseiverLayoutFilePath(){
			// Uses the PRINTOUT_INFO folder, so this equals getPrintLayoutDirectory() +
			// PrintoutReseiverLayoutFile.
			return GaldelinDirectory.getGaldelinsCommonDirectory() + NengajouGaldelinRootDirectory + NengajouGaldelinPrintoutInfoDirectory + 
				PrintoutReseiverLayoutFile;
		}

		public static String getPrintoutIllustLayoutFilePath(){
			return GaldelinDirectory.getGaldelinsCommonDirectory() + NengajouGaldelinRootDirectory + NengajouGaldelinPrintoutInfoDirectory + 
				PrintoutIllustLayoutFile;
		}

		public static String getDeskTop(){
			// Unlike the other getters, this ignores the shared directory and points at a fixed
			// file name on the current user's desktop, as reported by Environment.GetFolderPath.
			return System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + "\\TEST.xml";
		}
	}
}
