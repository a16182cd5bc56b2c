/*
 * Rebuilds the illustration layout XML file from the layout records the subject carries. The
 * record whose Id matches the content model is replaced with the model's current images and
 * labels. When the model's Id is empty, the model is appended instead as a new record with the
 * next free Id. For each image the record stores its name, canvas position, size and file path
 * relative to the illustration directory; for each label it stores its font, colour, position,
 * size and text. The whole document is built in memory first and then written over the layout
 * file. Errors are printed to the console and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Controls;
using System.Windows;
using Galdelin.Framework.ObserverPattern.Subjects;
using Galdelin.Nengajou.ObserverPattern.Subjects;
using Galdelin.Nengajou.Models;
using System.Xml.Linq;
using Galdelin.Nengajou.Models.DataBases;
using System.Xml;
using System.Windows.Media.Imaging;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Nengajou.Models.InnerCanvasStateModels;

namespace Galdelin.Nengajou.ObserverPattern.Observers {
    public class UpdateIllustLayoutDataSourceObserver : Galdelin.Framework.ObserverPattern.Observers.IObserver {

        public void doMyRole(ASubject aSubject) {

            try {

                GetIllustLayoutInfoSubject subject = (GetIllustLayoutInfoSubject)aSubject;

                IllustLayoutInfoContentModel ilcm = subject.models["IllustLayoutInfoContentModel"] as IllustLayoutInfoContentModel;

                IEnumerable<XElement> layoutInfoElems = subject.LayoutElements;

                XDocument LayoutDataSource = new XDocument();

                XElement DataSetElement = new XElement(IllustLayoutInfoTable.DataSetName);

                // Holds the largest numeric Id seen so far. It is used only to number a new
                // record.
                int lastId=0;

                // Records that do not match are copied across unchanged. The matching record is
                // rebuilt from the model in the same place, so the order of records is kept.
                // Int32.Parse throws on an Id that is not a number, which aborts the save before
                // anything is written.
                foreach(XElement layoutInfo in layoutInfoElems) {
                    // When ilcm.Id is empty, every record takes this branch, because a new model
                    // matches no record.
                    if (string.IsNullOrEmpty(ilcm.Id) || !ilcm.Id.Equals(layoutInfo.Element(IllustLayoutInfoTable.Id).Value)) {
                        DataSetElement.Add(layoutInfo);
                        if (lastId < Int32.Parse(layoutInfo.Element(IllustLayoutInfoTable.Id).Value))
                            lastId = Int32.Parse(layoutInfo.Element(IllustLayoutInfoTable.Id).Value);
                    }
                    else {
                        // If several records share the matching Id, each one is replaced by its
                        // own copy of the model's record.
                        insertInfoFromContentModel(DataSetElement, ilcm);
                        if (lastId < Int32.Parse(ilcm.Id))
                            lastId = Int32.Parse(ilcm.Id);
                    }
                }

                // New record: existing Ids 1, 2 and 5 give lastId 5, so the new record gets Id 6.
                // An empty file gives Id 1.
                if (string.IsNullOrEmpty(ilcm.Id)) {
                    XElement DataTableElement = new XElement(IllustLayoutInfoTable.DataTableName);
                    
                    DataTableElement.Add(new XElement(IllustLayoutInfoTable.Id, lastId + 1));
                    DataTableElement.Add(new XElement(IllustLayoutInfoTable.Year, ilcm.LayoutYear));
                    DataTableElement.Add(new XElement(IllustLayoutInfoTable.Name, ilcm.LayoutName));

                    foreach (KeyValuePair<string, Image> pair in ilcm.IllustDictionary) {
                        
                        Image image=pair.Value;

                        // Replace removes the illustration directory path plus a backslash, so an
                        // image at <dir>\a.png is saved as a.png, while a file outside that
                        // directory keeps its full path. A Source that is not a BitmapImage makes
                        // the as-cast return null, which throws and aborts the save.
                        DataTableElement.Add(new XElement(IllustLayoutInfoTable.illust,
                                                new XElement(IllustLayoutInfoTable.illust_Name, image.Name),
                                                new XElement(IllustLayoutInfoTable.illust_X, Canvas.GetLeft(image)),
                                                new XElement(IllustLayoutInfoTable.illust_Y, Canvas.GetTop(image)),
                                                new XElement(IllustLayoutInfoTable.illust_Width, image.Width),
                                                new XElement(IllustLayoutInfoTable.illust_Height, image.Height),
                                                new XElement(IllustLayoutInfoTable.illust_Image, (image.Source as BitmapImage).UriSource.LocalPath.Replace(FilePathDataBase.getIllustDirectoryPath()+"\\","") )
                                            ));

                    }

                    // The numbers are converted to text with ToString in the current culture, and
                    // the colour is the brush's string form. A label whose Content is null throws
                    // here.
                    foreach (KeyValuePair<string, Label> pair in ilcm.LabelDictionary) {
                        
                        Label label = pair.Value;

                        DataTableElement.Add(new XElement(IllustLayoutInfoTable.label,
                                                new XElement(IllustLayoutInfoTable.label_Name, label.Name),
                                                new XElement(IllustLayoutInfoTable.label_FontSize, label.FontSize.ToString()) ,
                                                new XElement(IllustLayoutInfoTable.label_FontFamily, label.FontFamily.ToString()),
                                                new XElement(IllustLayoutInfoTable.label_FontColor, label.Foreground.ToString()),
                                                new XElement(IllustLayoutInfoTable.label_X, Canvas.GetLeft(label).ToString()),
                                                new XElement(IllustLayoutInfoTable.label_Y, Canvas.GetTop(label).ToString()),
                                                new XElement(IllustLayoutInfoTable.label_Width, label.Width.ToString()),
                                                new XElement(IllustLayoutInfoTable.label_Height, label.Height.ToString()),
                                                new XElement(IllustLayoutInfoTable.label_Value, label.Content.ToString())
                                             ));
                    }

                    // The new record goes after all existing ones, so it is always the last record
                    // in the file.
                    DataSetElement.Add(DataTableElement);
                }

                LayoutDataSource.Add(DataSetElement);

                

                // XmlTextWriter creates the file or overwrites it. Because the document was built
                // completely beforehand, a failure while building leaves the old file as it was.
                // The using block closes the writer even if writing throws.
                using (XmlTextWriter ytw = new XmlTextWriter(FilePathDataBase.getIllustLayoutFilePath(), Encoding.UTF8)) {

                    ytw.Formatting = Formatting.Indented;

                    LayoutDataSource.WriteTo(ytw);

                }

                LayoutDataSource = null;

            }
            catch (Exception ex) {
                Console.WriteLine(ex.ToString());
                // The bare throw passes the original exception and its stack trace on to whoever
                // raised the notification.
                throw;
            }
        }

        /// <summary>
        /// Builds one record from the model using the model's own Id and appends it to rootElem.
        /// Its child elements are laid out the same way as in the new-record branch of doMyRole, so
        /// updated and newly added records have the same shape.
        /// </summary>
        protected void insertInfoFromContentModel(XElement rootElem, IllustLayoutInfoContentModel info) {

            XElement DataTableElement = new XElement(IllustLayoutInfoTable.DataTableName);
            
            DataTableElement.Add(new XElement(IllustLayoutInfoTable.Id, info.Id));
            DataTableElement.Add(new XElement(IllustLayoutInfoTable.Year, info.LayoutYear));
            DataTableElement.Add(new XElement(IllustLayoutInfoTable.Name, info.LayoutName));

            foreach (KeyValuePair<string, Image> pair in info.IllustDictionary) {
                
                Image image=pair.Value;

                DataTableElement.Add(new XElement(IllustLayoutInfoTable.illust,
                                        new XElement(IllustLayoutInfoTable.illust_Name, image.Name),
                                        new XElement(IllustLayoutInfoTable.illust_X, Canvas.GetLeft(image)),
                                        new XElement(IllustLayoutInfoTable.illust_Y, Canvas.GetTop(image)),
                                        new XElement(IllustLayoutInfoTable.illust_Width, image.Width),
                                        new XElement(IllustLayoutInfoTable.illust_Height, image.Height),
                                        new XElement(IllustLayoutInfoTable.illust_Image, (image.Source as BitmapImage).UriSource.LocalPath.Replace(FilePathDataBase.getIllustDirectoryPath()+"\\", ""))
                                    ));

            }

            foreach (KeyValuePair<string, Label> pair in info.LabelDictionary) {


                Label label = pair.Value;

                DataTableElement.Add(new XElement(IllustLayoutInfoTable.label,
                                        new XElement(IllustLayoutInfoTable.label_Name, label.Name),
                                        new XElement(IllustLayoutInfoTable.label_FontSize, label.FontSize.ToString()),
                                        new XElement(IllustLayoutInfoTable.label_FontFamily, label.FontFamily.ToString()),
                                        new XElement(IllustLayoutInfoTable.label_FontColor, label.Foreground.ToString()),
                                        new XElement(IllustLayoutInfoTable.label_X, Canvas.GetLeft(label).ToString()),
                                        new XElement(IllustLayoutInfoTable.label_Y, Canvas.GetTop(label).ToString()),
                                        new XElement(IllustLayoutInfoTable.label_Width, label.Width.ToString()),
                                        new XElement(IllustLayoutInfoTable.label_Height, label.Height.ToString()),
                                        new XElement(IllustLayoutInfoTable.label_Value, label.Content.ToString())
                                     ));
            }

            rootElem.Add(DataTableElement);
        }
    }
}
