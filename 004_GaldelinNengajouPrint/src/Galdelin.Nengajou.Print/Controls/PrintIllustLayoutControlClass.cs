/*
 * Previews postcard layouts of illustrations and text read from an XML file.
 * readAndPreviewIllustLayout loads the file, keeps a query of page elements in fields and opens a
 * print preview. The PrintPage handler reads those fields, builds image and label models for the
 * current page element, draws them and moves a shared page counter forward. The two combo boxes
 * passed to the init methods supply integer offsets for font size and position, so both init
 * methods must run before any preview.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;

using Galdelin.Nengajou.Models.DataBases;
using Galdelin.Nengajou.Print.Color;
using Galdelin.Nengajou.Print.Models.ContentModels;

namespace Galdelin.Nengajou.Print.Controls
{
    public class PrintIllustLayoutControlClass
    {
        int IllustLayoutCount = 0;

        String textAll = null;
        /// <summary>
        /// Page elements from the last loaded file. The query is deferred, so Count and ElementAt
        /// walk the parsed tree again on every call.
        /// </summary>
        IEnumerable<XElement> query;
        XElement innerElem;

        XElement doc = null;
        /// <summary>
        /// Matched as a substring of the printer's paper names, not as an exact name.
        /// </summary>
        private string PrintPaperName = "ﾊｶﾞｷ 100 x 148 mm"; // 印刷ビューアでの2行目としての名称（「A4」など）
        private int pageCount;
        private int currentPageCount;
        private ComboBox comboBoxFontSize;
        private ComboBox comboBoxMargin;                                // Margin値


        public void initComboBoxFontSizeItems(ComboBox comboBox)
        {
            // The box's Text is parsed with int.Parse at draw time and added to every label's font
            // size. With the default -4, a label of size "12" prints at 8.
            comboBoxFontSize = comboBox;
            comboBox.Items.Add(4);
            comboBox.Items.Add(2);
            comboBox.Items.Add(0);
            comboBox.Items.Add(-2);
            comboBox.Items.Add(-4);
            comboBox.SelectedItem = -4;
        }

        public void initComboBoxMargineItems(ComboBox comboBox)
        {
            // Its Text is added to both X and Y of every image and label, so the default -5 moves
            // an item at (20, 30) to (15, 25). Width and height are not changed.
            comboBoxMargin = comboBox;
            comboBox.Items.Add(10);
            comboBox.Items.Add(5);
            comboBox.Items.Add(0);
            comboBox.Items.Add(-5);
            comboBox.Items.Add(-10);
            comboBox.SelectedItem = -5;
        }

        public void readAndPreviewIllustLayout(object sender, EventArgs e)
        {
            try
            {
                this.IllustLayoutCount = 0;
                PrintDocument pd = new PrintDocument();
                PrintPreviewDialog dlg = new PrintPreviewDialog();
                dlg.Document = pd;
                // The paper size is set before the file is read. If no paper name matches,
                // getPaperSize throws and the catch below shows the message without opening the
                // preview.
                pd.DefaultPageSettings.PaperSize = this.getPaperSize(pd, this.PrintPaperName);

                // xmlファイルを読む
                textAll = File.ReadAllText(FilePathDataBase.getPrintoutIllustLayoutFilePath());
                doc = XElement.Parse(textAll);

                // Each descendant with the print-data name, at any depth, becomes one page, in
                // document order.
                query = from n in doc.Descendants(IllustLayoutInfoTable.PrintDataTableName)
                        select n;
                pageCount = query.Count();
                this.currentPageCount = 0;

                // With zero page elements no handler is attached, so nothing is drawn.
                if (pageCount >= 1)
                {
                    // Each call builds a new PrintDocument, so the handler is subscribed once per
                    // preview.
                    pd.PrintPage += new PrintPageEventHandler(this.pd_PrintPageIllustLayout);
                }
                
                // ShowDialog blocks while the preview calls the PrintPage handler. The dialog and
                // document are disposed only after it closes.
                dlg.ShowDialog();
                dlg.Dispose();
                pd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Draws one page: all images first, then all labels on top of them, each shifted by the
        /// margin offset.
        /// </summary>
        private void pd_PrintPageIllustLayout(object sender, PrintPageEventArgs e)
        {
            try
            {
                // Selects the page element by the counter. The model builders silently drop any
                // child element that lacks a required field.
                XElement elem = query.ElementAt(this.currentPageCount);
                List<IllustContentModel> printIllustModelList = new List<IllustContentModel>();
                List<LabelContentModel> printLabelModelList = new List<LabelContentModel>();

                if(elem.Element(IllustLayoutInfoTable.illust) != null)
                {
                    foreach (var elm in elem.Elements(IllustLayoutInfoTable.illust))
                    {
                        this.buildIllustModelInfo(elm, printIllustModelList);
                    }
                }

                if (elem.HasElements == true)
                {
                    foreach (var elm in elem.Elements(IllustLayoutInfoTable.label))
                    {
                        this.innerElem = elm;
                        this.buildLabelModelInfo(elm, printLabelModelList);
                    }
                }

                foreach (var illustModel in printIllustModelList)
                {
                    // Image files are resolved under the illustration directory with a backslash
                    // separator, and each is disposed right after drawing.
                    using (Image image = Image.FromFile(FilePathDataBase.getIllustDirectoryPath() + @"\" + illustModel.Path))
                    {
                        e.Graphics.DrawImage(image,
                                    float.Parse(illustModel.X) + int.Parse(this.comboBoxMargin.Text),
                                    float.Parse(illustModel.Y) + int.Parse(this.comboBoxMargin.Text),
                                     float.Parse(illustModel.Width),
                                    float.Parse(illustModel.Height));
                    }
                }

                foreach (var labelModel in printLabelModelList)
                {
                    // If the file size plus the offset is zero or less, the Font constructor
                    // throws, and the catch ends the print job.
                    using (StringFormat drawFormat = new StringFormat())
                    using (Font font = new Font(labelModel.FontFamily,
                                    int.Parse(labelModel.FontSize) + int.Parse(this.comboBoxFontSize.Text)))
                    using (Brush brush = ColorExchangeClass.exchangeAsColor(labelModel.FontColor))
                    {
                        e.Graphics.DrawString(labelModel.Value,
                                    font,
                                    brush,
                                    float.Parse(labelModel.X) + int.Parse(this.comboBoxMargin.Text),
                                    float.Parse(labelModel.Y) + int.Parse(this.comboBoxMargin.Text),
                                    drawFormat);
                    }
                }

                // ページ数繰り返し
                if (this.currentPageCount != this.pageCount - 1)
                {
                    // With three pages, the calls for pages 0 and 1 ask for more. Page 2 resets
                    // the counter to 0, so a later print from the same preview starts again at the
                    // first page.
                    e.HasMorePages = true;
                    this.currentPageCount += 1;
                }
                else
                {
                    e.HasMorePages = false;
                    this.currentPageCount = 0;
                }
            }
            catch (Exception)
            {
                // Any parse, file or drawing error ends the job at the current page.
                e.HasMorePages = false;
                MessageBox.Show("印刷処理時にエラーが発生しました。");
            }
        }

        // 指定したキーワード（String）を含む名称の用紙サイズを取得する
        public PaperSize getPaperSize(PrintDocument pd, String partOfPaperName)
        {
            // Returns the first paper size whose name contains the text, compared ordinally and
            // case-sensitively. Throws when none matches.
            for (int i = 0; i < pd.PrinterSettings.PaperSizes.Count; i++)
            {
                if (pd.PrinterSettings.PaperSizes[i].PaperName.Contains(partOfPaperName))
                {
                    return pd.PrinterSettings.PaperSizes[i];
                }
            }
            throw new Exception("用紙サイズ指定時にエラーが発生しました。プリンタ周りの設定を確認してみて下さい。");
        }

        // ラベル用のオブジェクトを組み立てる
        protected void buildLabelModelInfo(XElement elm,  List<LabelContentModel> modelList)
        {
            // All eight child elements must exist. A missing one throws on .Value, so the label is
            // skipped and only the console records it. Values stay strings and are parsed at draw
            // time.
            try
            {
                LabelContentModel model = new LabelContentModel();
                model.FontSize = elm.Element(IllustLayoutInfoTable.label_FontSize).Value;
                model.FontFamily = elm.Element(IllustLayoutInfoTable.label_FontFamily).Value;
                model.FontColor = elm.Element(IllustLayoutInfoTable.label_FontColor).Value;
                model.X = elm.Element(IllustLayoutInfoTable.label_X).Value;
                model.Y = elm.Element(IllustLayoutInfoTable.label_Y).Value;
                model.Width = elm.Element(IllustLayoutInfoTable.label_Width).Value;
                model.Height = elm.Element(IllustLayoutInfoTable.label_Height).Value;
                model.Value = elm.Element(IllustLayoutInfoTable.label_Value).Value;
                modelList.Add(model);
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.ToString());
            }
        }

        // 図形を表すノードに対するオブジェクトを組み立てる
        protected void buildIllustModelInfo(XElement elm, List<IllustContentModel> modelList)
        {
            // Needs five child elements, and the image is left out if any is missing. The Path
            // value is joined to the illustration directory at draw time.
            try
            {
                IllustContentModel model = new IllustContentModel();
                model.X = elm.Element(IllustLayoutInfoTable.illust_X).Value;
                model.Y = elm.Element(IllustLayoutInfoTable.illust_Y).Value;
                model.Width = elm.Element(IllustLayoutInfoTable.illust_Width).Value;
                model.Height = elm.Element(IllustLayoutInfoTable.illust_Height).Value;
                model.Path = elm.Element(IllustLayoutInfoTable.illust_Image).Value;
                
                modelList.Add(model);
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.ToString());
            }
        }
    }
}
