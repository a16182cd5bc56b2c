/*
 * Saves one receiver layout by rebuilding the whole layout table from the elements the subject
 * already loaded. Each stored layout is copied into a new root, except the one whose Id matches
 * the model, which is rebuilt from the model's labels. A model with an empty Id is appended as a
 * new layout, numbered one above the highest stored Id. The finished document then replaces the
 * layout file on disk. insertInfoFromContentModel and the new-layout branch produce the same
 * element shape.
 */
using System;
using Galdelin.Framework.ObserverPattern.Observers;
using Galdelin.Nengajou.ObserverPattern.Subjects;
using System.Xml.Linq;
using Galdelin.Nengajou.Models.DataBases;
using System.Collections.Generic;
using Galdelin.Nengajou.Models.Contents;
using System.Xml;
using Galdelin.Framework.ObserverPattern.Subjects;
using System.Windows.Controls;
using System.Windows;

namespace Galdelin.Nengajou.ObserverPattern.Observers
{
    /// <summary>
    /// 受信人レイアウトの保存イベントリスナです。
    /// </summary>
    public class UpdateReseiverLayoutDataSourceObserver : IObserver
    {

        public void doMyRole(ASubject aSubject)
        {
            try
            {
                var sb = (GetReseiverLayoutInfoSubject)aSubject;
                // The "as" cast yields null for a wrong type, and the model.Id access then throws
                // into the catch, which rethrows.
                var model = sb.models[typeof(ReseiverLayoutInfoContentModel).Name] as ReseiverLayoutInfoContentModel;

                IEnumerable<XElement> elements = sb.LayoutElements;

                XDocument xd = new XDocument();
                XElement root = new XElement(ReseiverLayoutInfoTable.DataSetName);

                //とりあえず、古い情報削除して、追
                int max = 0;
                // This loop preserves the stored order: the matching layout is rebuilt at its old
                // position. max tracks the highest Id across both the copied elements and the
                // replaced one.
                foreach (XElement elem in elements)
                {
                    if (String.IsNullOrEmpty(model.Id) || !model.Id.Equals(elem.Element(ReseiverLayoutInfoTable.Id).Value))
                    {
                        root.Add(elem);

                        // Every stored Id must parse as an integer. A missing or non-numeric Id
                        // throws here and is rethrown after logging.
                        if (max < int.Parse(elem.Element(ReseiverLayoutInfoTable.Id).Value))
                            max = int.Parse(elem.Element(ReseiverLayoutInfoTable.Id).Value);
                    }
                    else
                    {
                        this.insertInfoFromContentModel(root, model);
                        
                        if (max < int.Parse(model.Id))
                            max = int.Parse(model.Id);
                    }
                }

                //追加処理
                if (String.IsNullOrEmpty(model.Id))
                {
                    // The model has no Id, so every stored element was copied above and the new
                    // layout gets max + 1. For example, stored Ids 1, 3 and 2 give 4, and an empty
                    // table gives 1.
                    XElement layoutElem = new XElement(ReseiverLayoutInfoTable.DataTableName);
                    layoutElem.Add(new XElement(ReseiverLayoutInfoTable.Id, max + 1));
                    layoutElem.Add(new XElement(ReseiverLayoutInfoTable.Name, model.LayoutName));

                    //ラベルレイアウト情報
                    foreach (KeyValuePair<String, Label> item in model.LabelDictionary)
                    {
                        var label = item.Value;
                        // Each label becomes one child holding its name, font, colour, Canvas
                        // position and size as text. Canvas.GetLeft and Canvas.GetTop return NaN
                        // for a label whose position was never set.
                        layoutElem.Add(new XElement(ReseiverLayoutInfoTable.label,
                                    new XElement(ReseiverLayoutInfoTable.label_Name,label.Name),
                                    new XElement(ReseiverLayoutInfoTable.label_FontSize,label.FontSize.ToString()),
                                    new XElement(ReseiverLayoutInfoTable.label_FontFamily,label.FontFamily.ToString()),
                                    new XElement(ReseiverLayoutInfoTable.label_FontColor,label.Foreground.ToString()),
                                    new XElement(ReseiverLayoutInfoTable.label_X,Canvas.GetLeft(label).ToString()),
                                    new XElement(ReseiverLayoutInfoTable.label_Y,Canvas.GetTop(label).ToString()),
                                    new XElement(ReseiverLayoutInfoTable.label_Width,label.Width.ToString()),
                                    new XElement(ReseiverLayoutInfoTable.label_Height,label.Height.ToString())
                                    ));
                    }

                    root.Add(layoutElem);
                }
                
                xd.Add(root);

                // XmlTextWriter creates or overwrites the file at this path, so the table is
                // rewritten entirely from root on every save.
                using (XmlTextWriter tw = new XmlTextWriter(FilePathDataBase.getReseiverLayoutFilePath(), System.Text.Encoding.UTF8))
                {
                    tw.Formatting = System.Xml.Formatting.Indented;
                    xd.WriteTo(tw);
                }
                xd = null;
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.ToString());
                // After logging, the exception is rethrown, so the code that triggered
                // notification sees the failure.
                throw;
            }
        }

        /// <summary>
        /// Builds the same element shape as the new-layout branch, but keeps the model's existing
        /// Id. The label fields here must stay in step with that branch so that both write
        /// identical children.
        /// </summary>
        protected void insertInfoFromContentModel(XElement rootElem, ReseiverLayoutInfoContentModel info)
        {

            XElement layoutElem = new XElement(ReseiverLayoutInfoTable.DataTableName);
            layoutElem.Add(new XElement(ReseiverLayoutInfoTable.Id, info.Id));
            layoutElem.Add(new XElement(ReseiverLayoutInfoTable.Name, info.LayoutName));
            
            //ラベルレイアウト情報
            foreach (KeyValuePair<String, Label> item in info.LabelDictionary)
            {
                var label = item.Value;
                layoutElem.Add(new XElement(ReseiverLayoutInfoTable.label,
                            new XElement(ReseiverLayoutInfoTable.label_Name, label.Name),
                            new XElement(ReseiverLayoutInfoTable.label_FontSize, label.FontSize.ToString()),
                            new XElement(ReseiverLayoutInfoTable.label_FontFamily, label.FontFamily.ToString()),
                            new XElement(ReseiverLayoutInfoTable.label_FontColor, label.Foreground.ToString()),
                            new XElement(ReseiverLayoutInfoTable.label_X, Canvas.GetLeft(label).ToString()),
                            new XElement(ReseiverLayoutInfoTable.label_Y,Canvas.GetTop(label).ToString()),
                            new XElement(ReseiverLayoutInfoTable.label_Width, label.Width.ToString()),
                            new XElement(ReseiverLayoutInfoTable.label_Height,label.Height.ToString())
                            ));
            }

            rootElem.Add(layoutElem);
            
        }
    }
}
