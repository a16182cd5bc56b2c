/*
 * Creates the application's XML data files, each holding a small set of sample rows, and draws a
 * placeholder illustration bitmap. Each create*Table method builds an XDocument with the table's
 * dataset element as root and one or more row elements under it. It then passes the document to
 * createFile, which writes indented UTF-8 XML to a path taken from FilePathDataBase.
 * checkExistAndCreateDirectory and checkExistAndCreateTable run these steps only when the
 * directory or file is missing, so existing data is left alone when callers go through them. Each
 * public method catches its exceptions and prints them to the console, so callers get no failure
 * signal.
 */
namespace Galdelin.Nengajou.Models.DataBases {
    using Galdelin.Framework.Utils;
    using System;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Xml;
    using System.Xml.Linq;
    using System.Drawing;
    using System.Drawing.Text;
    
    
    /// <summary>
    /// Stateless static factory: every member is static and no fields exist, so the methods can be
    /// called in any order. The only dependency is that the target directory must already exist
    /// before a table is written.
    /// </summary>
    public class TableFactory {
        /// <summary>
        /// Writes the sender's own personal table as one row with Id 1, enabled, and in group 1.
        /// The postal number is split into three prefix and four suffix fields, one full-width
        /// digit each. It uses the same PersonalInfoTable element names as
        /// createOtherPersonalInfoTable but has no NPF1–NPF4, SenderKey or ReseiverLayoutKey
        /// elements, so those are absent from this file.
        /// </summary>
        public static void createMyPersonalInfoTable() {
            XDocument doc;
            try {
                // The whole document is built inside the try. An exception thrown while building
                // it, or thrown by createFile's writer constructor, is caught and printed here
                // instead of reaching the caller.
                doc = new XDocument(
                    new XElement(PersonalInfoTable.DataSetName, 
                        new XElement(PersonalInfoTable.DataTableName, 
                            new XElement(PersonalInfoTable.Id, "1"),
                            new XElement(PersonalInfoTable.Enable, "True"),
                            new XElement(PersonalInfoTable.GroupKey, "1"),
                            new XElement(PersonalInfoTable.PNoPre1, "１"),
                            new XElement(PersonalInfoTable.PNoPre2, "２"),
                            new XElement(PersonalInfoTable.PNoPre3, "３"),
                            new XElement(PersonalInfoTable.PNoPost1, "４"),
                            new XElement(PersonalInfoTable.PNoPost2, "５"),
                            new XElement(PersonalInfoTable.PNoPost3, "６"),
                            new XElement(PersonalInfoTable.PNoPost4, "７"),
                            new XElement(PersonalInfoTable.Address1, "じゅうしょ１"),
                            new XElement(PersonalInfoTable.Address2, ""),
                            new XElement(PersonalInfoTable.Address3, ""),
                            new XElement(PersonalInfoTable.Name1, "なまえ１"),
                            new XElement(PersonalInfoTable.Name2, ""),
                            new XElement(PersonalInfoTable.Name3, ""),
                            new XElement(PersonalInfoTable.Name4, ""),
                            new XElement(PersonalInfoTable.Tel, "０００―１１１１・２２２２")
                        )
                     )
                );
                // The path comes from FilePathDataBase. The XmlTextWriter in createFile creates or
                // truncates that file, so calling this method directly replaces any existing
                // table. If the folder is missing, the resulting DirectoryNotFoundException lands
                // in the catch below.
                createFile(doc, FilePathDataBase.getMyPersonalFilePath());
            } catch(Exception e) {
                System.Console.WriteLine(e.ToString());
            }
        }


        /// <summary>
        /// Writes the recipient table as one sample row. It has three address and four name slots,
        /// each name with a matching NPF honorific suffix. GroupKey, SenderKey and
        /// ReseiverLayoutKey are all "1", the same value as the Id written by createGroupInfoTable,
        /// createMyPersonalInfoTable and createReseiverLayoutInfoTable respectively.
        /// </summary>
        public static void createOtherPersonalInfoTable() {
            XDocument doc;
            try {
                doc = new XDocument(
                    new XElement(PersonalInfoTable.DataSetName, 
                        new XElement(PersonalInfoTable.DataTableName, 
                            new XElement(PersonalInfoTable.Id, "1"),
                            new XElement(PersonalInfoTable.Enable, "True"),
                            new XElement(PersonalInfoTable.GroupKey, "1"),
                            new XElement(PersonalInfoTable.PNoPre1, "１"),
                            new XElement(PersonalInfoTable.PNoPre2, "２"),
                            new XElement(PersonalInfoTable.PNoPre3, "３"),
                            new XElement(PersonalInfoTable.PNoPost1, "４"),
                            new XElement(PersonalInfoTable.PNoPost2, "５"),
                            new XElement(PersonalInfoTable.PNoPost3, "６"),
                            new XElement(PersonalInfoTable.PNoPost4, "７"),
                            new XElement(PersonalInfoTable.Address1, "あどれすーーーーーーーーーーーーーーーーーーーー１"),
                            new XElement(PersonalInfoTable.Address2, "あどれすーーーーーーー２"),
                            new XElement(PersonalInfoTable.Address3, "あどれすーーーーーーー３"),
                            new XElement(PersonalInfoTable.Name1, "ねぃむ１"),
                            new XElement(PersonalInfoTable.Name2, "ねぃむ２"),
                            new XElement(PersonalInfoTable.Name3, "ねぃむ３"),
                            new XElement(PersonalInfoTable.Name4, "ねぃむ４"),
                            new XElement(PersonalInfoTable.NPF1, "様"),
                            new XElement(PersonalInfoTable.NPF2, "様方"),
                            new XElement(PersonalInfoTable.NPF3, "殿"),
                            new XElement(PersonalInfoTable.NPF4, "さん"),
                            new XElement(PersonalInfoTable.SenderKey, "1"),
                            new XElement(PersonalInfoTable.ReseiverLayoutKey, "1")
                        )
                     )
                );
                // The output differs from the sender table only in content and target path; both
                // share the PersonalInfoTable element names.
                createFile(doc, FilePathDataBase.getOtherPersonalFilePath());
            } catch(Exception e) {
                System.Console.WriteLine(e.ToString());
            }
        }


        /// <summary>
        /// Writes a single enabled group row with Id 1, the only row the other tables' GroupKey "1"
        /// can match in the generated data.
        /// </summary>
        public static void createGroupInfoTable() {
            XDocument doc;
            try {
                doc = new XDocument(
                    new XElement(GroupInfoTable.DataSetName, 
                        new XElement(GroupInfoTable.DataTableName, 
                            new XElement(GroupInfoTable.Id, "1"),
                            new XElement(GroupInfoTable.Enable, "True"),
                            new XElement(GroupInfoTable.Name, "ぐるーぷ１")
                        )
                     )
                );
                createFile(doc, FilePathDataBase.getGroupFilePath());
            } catch(Exception e) {
                System.Console.WriteLine(e.ToString());
            }
        }


        /// <summary>
        /// Writes one enabled year row for the year after today. Value is zero-padded to four
        /// digits with "0000", while Eto is computed by DateUtil.GetEto from the unpadded string.
        /// For a hypothetical current year 998, Value would be "0999" and GetEto would receive
        /// "999"; for any four-digit year the two strings are identical.
        /// </summary>
        public static void createYearInfoTable() {
            XDocument doc;
            try {
                doc = new XDocument(
                    new XElement(YearInfoTable.DataSetName, 
                        new XElement(YearInfoTable.DataTableName, 
                            new XElement(YearInfoTable.Id, "1"),
                            new XElement(YearInfoTable.Enable, "True"),
                            new XElement(YearInfoTable.Value, (DateTime.Today.Year + 1).ToString("0000")),
                            new XElement(YearInfoTable.Eto, DateUtil.GetEto((DateTime.Today.Year + 1).ToString()))
                        )
                     )
                );
                // A failed write here is printed only, so the year file may be absent until a
                // later checkExistAndCreateTable call retries it.
                createFile(doc, FilePathDataBase.getYearFilePath());
            } catch(Exception e) {
                System.Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Writes two enabled font-family rows, Ids 1 and 2, under one root element. The first name
        /// is the same literal the layout tables and createDefaultIllust use for their fonts.
        /// </summary>
        public static void createFontFamilyInfoTable() {
            XDocument doc;
            try {
                doc = new XDocument(
                    new XElement(FontFamilyInfoTable.DataSetName, 
                        new XElement(FontFamilyInfoTable.DataTableName, 
                            new XElement(FontFamilyInfoTable.Id, "1"),
                            new XElement(FontFamilyInfoTable.Enable, "True"),
                            new XElement(FontFamilyInfoTable.Name, "ＭＳ Ｐ明朝")
                        ),
                        new XElement(FontFamilyInfoTable.DataTableName, 
                            new XElement(FontFamilyInfoTable.Id, "2"),
                            new XElement(FontFamilyInfoTable.Enable, "True"),
                            new XElement(FontFamilyInfoTable.Name, "ＭＳ Ｐゴシック")
                        )
                     )
                );
                createFile(doc, FilePathDataBase.getFontFamilyFilePath());
            } catch(Exception e) {
                System.Console.WriteLine(e.ToString());
            }
        }


        /// <summary>
        /// Writes one receiver layout, Id 1, as a row containing seven repeated label elements
        /// rather than seven rows. Each label carries its own name, font size, family, colour
        /// string and a box given by X, Y, Width and Height.
        /// </summary>
        public static void createReseiverLayoutInfoTable() {
            XDocument doc;
            try {
                // Labels prefixed LBL_R_ sit at X 334, 308 and 202 with width 28. Labels prefixed
                // LBL_S_ sit at X 117, 97 and 56 with width 22, so the two groups occupy separate
                // horizontal bands.
                doc = new XDocument(
                    new XElement(ReseiverLayoutInfoTable.DataSetName, 
                        new XElement(ReseiverLayoutInfoTable.DataTableName, 
                            new XElement(ReseiverLayoutInfoTable.Id, "1"),
                            new XElement(ReseiverLayoutInfoTable.Name, "宛名レイアウト１"),
                            new XElement(ReseiverLayoutInfoTable.label, 
                                new XElement(ReseiverLayoutInfoTable.label_Name, "LBL_R_ADDR1"),
                                new XElement(ReseiverLayoutInfoTable.label_FontSize, "12"),
                                new XElement(ReseiverLayoutInfoTable.label_FontFamily, "ＭＳ Ｐ明朝"),
                                new XElement(ReseiverLayoutInfoTable.label_FontColor, "#FF000000"),
                                new XElement(ReseiverLayoutInfoTable.label_X, "334"),
                                new XElement(ReseiverLayoutInfoTable.label_Y, "96"),
                                new XElement(ReseiverLayoutInfoTable.label_Width, "28"),
                                new XElement(ReseiverLayoutInfoTable.label_Height, "400")
                            ),
                            new XElement(ReseiverLayoutInfoTable.label, 
                                new XElement(ReseiverLayoutInfoTable.label_Name, "LBL_R_ADDR2"),
                                new XElement(ReseiverLayoutInfoTable.label_FontSize, "12"),
                                new XElement(ReseiverLayoutInfoTable.label_FontFamily, "ＭＳ Ｐ明朝"),
                                new XElement(ReseiverLayoutInfoTable.label_FontColor, "#FF000000"),
                                new XElement(ReseiverLayoutInfoTable.label_X, "308"),
                                new XElement(ReseiverLayoutInfoTable.label_Y, "96"),
                                new XElement(ReseiverLayoutInfoTable.label_Width, "28"),
                                new XElement(ReseiverLayoutInfoTable.label_Height, "400")
                            ),
                            new XElement(ReseiverLayoutInfoTable.label, 
                                new XElement(ReseiverLayoutInfoTable.label_Name, "LBL_R_NAME1"),
                                new XElement(ReseiverLayoutInfoTable.label_FontSize, "12"),
                                new XElement(ReseiverLayoutInfoTable.label_FontFamily, "ＭＳ Ｐ明朝"),
                                new XElement(ReseiverLayoutInfoTable.label_FontColor, "#FF000000"),
                                new XElement(ReseiverLayoutInfoTable.label_X, "202"),
                                new XElement(ReseiverLayoutInfoTable.label_Y, "115"),
                                new XElement(ReseiverLayoutInfoTable.label_Width, "28"),
                                new XElement(ReseiverLayoutInfoTable.label_Height, "200")
                            ),
                            new XElement(ReseiverLayoutInfoTable.label, 
                                new XElement(ReseiverLayoutInfoTable.label_Name, "LBL_R_NPF1"),
                                new XElement(ReseiverLayoutInfoTable.label_FontSize, "12"),
                                new XElement(ReseiverLayoutInfoTable.label_FontFamily, "ＭＳ Ｐ明朝"),
                                new XElement(ReseiverLayoutInfoTable.label_FontColor, "#FF000000"),
                                new XElement(ReseiverLayoutInfoTable.label_X, "202"),
                                new XElement(ReseiverLayoutInfoTable.label_Y, "317"),
                                new XElement(ReseiverLayoutInfoTable.label_Width, "28"),
                                new XElement(ReseiverLayoutInfoTable.label_Height, "70")
                            ),
                            new XElement(ReseiverLayoutInfoTable.label, 
                                new XElement(ReseiverLayoutInfoTable.label_Name, "LBL_S_ADDR1"),
                                new XElement(ReseiverLayoutInfoTable.label_FontSize, "12"),
                                new XElement(ReseiverLayoutInfoTable.label_FontFamily, "ＭＳ Ｐ明朝"),
                                new XElement(ReseiverLayoutInfoTable.label_FontColor, "#FF000000"),
                                new XElement(ReseiverLayoutInfoTable.label_X, "117"),
                                new XElement(ReseiverLayoutInfoTable.label_Y, "251"),
                                new XElement(ReseiverLayoutInfoTable.label_Width, "22"),
                                new XElement(ReseiverLayoutInfoTable.label_Height, "200")
                            ),
                            new XElement(ReseiverLayoutInfoTable.label, 
                                new XElement(ReseiverLayoutInfoTable.label_Name, "LBL_S_ADDR2"),
                                new XElement(ReseiverLayoutInfoTable.label_FontSize, "12"),
                                new XElement(ReseiverLayoutInfoTable.label_FontFamily, "ＭＳ Ｐ明朝"),
                                new XElement(ReseiverLayoutInfoTable.label_FontColor, "#FF000000"),
                                new XElement(ReseiverLayoutInfoTable.label_X, "97"),
                                new XElement(ReseiverLayoutInfoTable.label_Y, "251"),
                                new XElement(ReseiverLayoutInfoTable.label_Width, "22"),
                                new XElement(ReseiverLayoutInfoTable.label_Height, "200")
                            ),
                            new XElement(ReseiverLayoutInfoTable.label, 
                                new XElement(ReseiverLayoutInfoTable.label_Name, "LBL_S_NAME1"),
                                new XElement(ReseiverLayoutInfoTable.label_FontSize, "12"),
                                new XElement(ReseiverLayoutInfoTable.label_FontFamily, "ＭＳ Ｐ明朝"),
                                new XElement(ReseiverLayoutInfoTable.label_FontColor, "#FF000000"),
                                new XElement(ReseiverLayoutInfoTable.label_X, "56"),
                                new XElement(ReseiverLayoutInfoTable.label_Y, "270"),
                                new XElement(ReseiverLayoutInfoTable.label_Width, "22"),
                                new XElement(ReseiverLayoutInfoTable.label_Height, "200")
                            )
                        )
                     )
                );
                // Each label's numbers are stored as text; their units and parsing are left to
                // whoever reads this file.
                createFile(doc, FilePathDataBase.getReseiverLayoutFilePath());
            } catch(Exception e) {
                System.Console.WriteLine(e.ToString());
            }
        }


        /// <summary>
        /// Writes one illustration layout, Id 1, tagged with next year's four-digit value computed
        /// the same way as in createYearInfoTable. It holds three illust elements, each with a box
        /// and an image reference, followed by four text label elements, each with a box and a
        /// value.
        /// </summary>
        public static void createIllustLayoutInfoTable() {
            XDocument doc;
            try {
                doc = new XDocument(
                    new XElement(IllustLayoutInfoTable.DataSetName, 
                        new XElement(IllustLayoutInfoTable.DataTableName, 
                            new XElement(IllustLayoutInfoTable.Id, "1"),
                            new XElement(IllustLayoutInfoTable.Year, (DateTime.Today.Year + 1).ToString("0000")),
                            new XElement(IllustLayoutInfoTable.Name, "イラストレイアウト１"),
                            new XElement(IllustLayoutInfoTable.illust, 
                                new XElement(IllustLayoutInfoTable.illust_Name, "ILLUST1"),
                                new XElement(IllustLayoutInfoTable.illust_X, "13"),
                                new XElement(IllustLayoutInfoTable.illust_Y, "366"),
                                new XElement(IllustLayoutInfoTable.illust_Width, "300"),
                                new XElement(IllustLayoutInfoTable.illust_Height, "200"),
                                new XElement(IllustLayoutInfoTable.illust_Image, FilePathDataBase.IllustFile.Replace("\\", ""))
                            ),
                            new XElement(IllustLayoutInfoTable.illust, 
                                new XElement(IllustLayoutInfoTable.illust_Name, "ILLUST2"),
                                new XElement(IllustLayoutInfoTable.illust_X, "150"),
                                new XElement(IllustLayoutInfoTable.illust_Y, "173"),
                                new XElement(IllustLayoutInfoTable.illust_Width, "243"),
                                new XElement(IllustLayoutInfoTable.illust_Height, "162"),
                                new XElement(IllustLayoutInfoTable.illust_Image, FilePathDataBase.IllustFile.Replace("\\", ""))
                            ),
                            new XElement(IllustLayoutInfoTable.illust, 
                                new XElement(IllustLayoutInfoTable.illust_Name, "ILLUST3"),
                                new XElement(IllustLayoutInfoTable.illust_X, "7"),
                                new XElement(IllustLayoutInfoTable.illust_Y, "33"),
                                new XElement(IllustLayoutInfoTable.illust_Width, "180"),
                                new XElement(IllustLayoutInfoTable.illust_Height, "120"),
                                new XElement(IllustLayoutInfoTable.illust_Image, FilePathDataBase.IllustFile.Replace("\\", ""))
                            ),
                            new XElement(IllustLayoutInfoTable.label, 
                                new XElement(IllustLayoutInfoTable.label_Name, "LBL_MULTI4"),
                                new XElement(IllustLayoutInfoTable.label_FontSize, "18"),
                                new XElement(IllustLayoutInfoTable.label_FontFamily, "ＭＳ Ｐ明朝"),
                                new XElement(IllustLayoutInfoTable.label_FontColor, "#FFFFFFFF"),
                                new XElement(IllustLayoutInfoTable.label_X, "88"),
                                new XElement(IllustLayoutInfoTable.label_Y, "512"),
                                new XElement(IllustLayoutInfoTable.label_Width, "172"),
                                new XElement(IllustLayoutInfoTable.label_Height, "37"),
                                new XElement(IllustLayoutInfoTable.label_Value, "今年もよろしくね！")
                            ),
                            new XElement(IllustLayoutInfoTable.label, 
                                new XElement(IllustLayoutInfoTable.label_Name, "LBL_MULTI3"),
                                new XElement(IllustLayoutInfoTable.label_FontSize, "12"),
                                new XElement(IllustLayoutInfoTable.label_FontFamily, "ＭＳ Ｐ明朝"),
                                new XElement(IllustLayoutInfoTable.label_FontColor, "#FF000000"),
                                new XElement(IllustLayoutInfoTable.label_X, "6"),
                                new XElement(IllustLayoutInfoTable.label_Y, "172"),
                                new XElement(IllustLayoutInfoTable.label_Width, "139"),
                                new XElement(IllustLayoutInfoTable.label_Height, "171"),
                                new XElement(IllustLayoutInfoTable.label_Value, new StringBuilder("")
                                                                                    .AppendLine("はひふへほ")
                                                                                    .AppendLine("まみむめも")
                                                                                    .AppendLine("やぁ")
                                                                                    .AppendLine("　ゆぅ")
                                                                                    .AppendLine("　　よぉ・・")
                                                                                )
                            ),
                            new XElement(IllustLayoutInfoTable.label, 
                                new XElement(IllustLayoutInfoTable.label_Name, "LBL_MULTI2"),
                                new XElement(IllustLayoutInfoTable.label_FontSize, "12"),
                                new XElement(IllustLayoutInfoTable.label_FontFamily, "ＭＳ Ｐ明朝"),
                                new XElement(IllustLayoutInfoTable.label_FontColor, "#FF000000"),
                                new XElement(IllustLayoutInfoTable.label_X, "198"),
                                new XElement(IllustLayoutInfoTable.label_Y, "45"),
                                new XElement(IllustLayoutInfoTable.label_Width, "189"),
                                new XElement(IllustLayoutInfoTable.label_Height, "106"),
                                new XElement(IllustLayoutInfoTable.label_Value, new StringBuilder("かきくけこ")
                                                                                    .AppendLine("　さしすせそ")
                                                                                    .AppendLine("　　たちつてと")
                                                                                    .AppendLine("　　　なに？　・・・ぬねの")
                                                                                )
                            ),
                            new XElement(IllustLayoutInfoTable.label, 
                                new XElement(IllustLayoutInfoTable.label_Name, "LBL_MULTI1"),
                                new XElement(IllustLayoutInfoTable.label_FontSize, "16"),
                                new XElement(IllustLayoutInfoTable.label_FontFamily, "ＭＳ Ｐ明朝"),
                                new XElement(IllustLayoutInfoTable.label_FontColor, "#FF0000FF"),
                                new XElement(IllustLayoutInfoTable.label_X, "194"),
                                new XElement(IllustLayoutInfoTable.label_Y, "5"),
                                new XElement(IllustLayoutInfoTable.label_Width, "192"),
                                new XElement(IllustLayoutInfoTable.label_Height, "37"),
                                new XElement(IllustLayoutInfoTable.label_Value, "あいうえおめでとう！！")
                            )
                        )
                     )
                );
                // Every image reference in this layout points at the one file name, so all three
                // slots show the same picture until the layout is edited.
                createFile(doc, FilePathDataBase.getIllustLayoutFilePath());
            } catch(Exception e) {
                System.Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Draws a 300 by 200 placeholder with "No Image !" in 40-point text at (20, 70), in green
        /// on light green, and saves it to the illustration file path. The using blocks dispose the
        /// font, graphics and bitmap in reverse order after the save.
        /// </summary>
        public static void createDefaultIllust() {
            try {
                //Bitmapを作成
                using (Bitmap bmp = new Bitmap(300, 200))
                //BitmapからGraphicsオブジェクトを作成
                using (Graphics g = Graphics.FromImage(bmp))
                using (System.Drawing.Font font = new System.Drawing.Font(new System.Drawing.FontFamily("ＭＳ Ｐ明朝"), 40)) {
                    //背景を薄緑色で塗りつぶす
                    g.Clear(System.Drawing.Color.LightGreen);
                
                    //文字列の前景色、フォント、位置を指定して文字列を描画
                    g.DrawString("No Image !", font
                        , System.Drawing.Brushes.Green, new System.Drawing.Point(20, 70));

                    //イラストファイルのパスに保存
                    bmp.Save(FilePathDataBase.getIllustFileFilePath());
                }
            } catch(Exception e) {
                // Failures are printed without a trailing newline, unlike the other methods.
                System.Console.Write(e.ToString());
            }
        }




        /// <summary>
        /// Serializes doc to Path as indented XML in UTF-8. The writer is created outside the try,
        /// so a constructor failure such as a missing folder or denied access propagates to the
        /// calling create method's catch.
        /// </summary>
        protected static void createFile(XDocument doc, string Path) {
            XmlTextWriter Writer = new XmlTextWriter(Path, Encoding.UTF8);
            try {
                // Formatting must be set before WriteTo, because the writer applies indentation as
                // it emits each element.
                Writer.Formatting = Formatting.Indented;
                // If writing fails part-way, the exception is printed and the finally still closes
                // the writer, which can leave a truncated file on disk.
                doc.WriteTo(Writer);
            } catch(Exception e) {
                System.Console.WriteLine(e.ToString());
            } finally {
                // Close flushes the buffered output and releases the file handle, so the file is
                // complete and unlocked only after this line runs.
                Writer.Close();
                Writer = null;
                doc = null;
            }
        }



        /// <summary>
        /// Creates path, including any missing parent folders, only if it does not exist yet, and
        /// pauses 150 ms only when it did create one. A null or invalid path makes Exists return
        /// false, and the resulting CreateDirectory exception is printed.
        /// </summary>
        public static void checkExistAndCreateDirectory(string path) {
            try {
                if(!Directory.Exists (path)) {
                    Directory.CreateDirectory (path);
                    Thread.Sleep(150);
                }
            } catch(Exception e) {
                System.Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Runs createTableDelegate only when no file exists at path, so an existing table is never
        /// regenerated through this method. The caller must pass the path the delegate writes to,
        /// for example getGroupFilePath with createGroupInfoTable; otherwise the check and the
        /// write refer to different files.
        /// </summary>
        public static void checkExistAndCreateTable(string path, System.Action createTableDelegate) {
            try {
                // File.Exists returns false for null, empty or inaccessible paths, so in those
                // cases the delegate runs anyway.
                if(!File.Exists (path)) {
                    // テーブル作成用Delegateの実行
                    createTableDelegate();
                    // The 150 ms pause follows only a generation attempt, whether or not the file
                    // was actually written.
                    Thread.Sleep(150);
                }
            } catch(Exception e) {
                System.Console.WriteLine(e.ToString());
            }
        }
    }
}
