/*
 * Rebuilds the year XML file from the subject's infoList, writing each year entry back in its
 * original order. The entry whose Id matches the YearInfoContentModel is replaced by that model.
 * When the model's Id is empty, the model is appended as a new entry with the next free Id. Every
 * record stores the Id, the Enable flag, the year value and the Eto text computed from that value
 * by DateUtil.GetEto. The finished document is written indented in UTF-8 over the year file path,
 * and failures are logged to the console and rethrown.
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
using System.Xml;
using Galdelin.Nengajou.Models.DataBases;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Framework.Utils;

namespace Galdelin.Nengajou.ObserverPattern.Observers {
    public class UpdateYearDataSourceObserver : Galdelin.Framework.ObserverPattern.Observers.IObserver {

        public void doMyRole(ASubject aSubject) {

            try {

                Subject subject = (Subject)aSubject;

                YearInfoContentModel yearInfo = subject.models["YearInfoContentModel"] as YearInfoContentModel;

                // If infoList holds an object that is not a List<IContentModel>, the as-cast
                // returns null and the loop throws. An item that is not a YearInfoContentModel
                // throws InvalidCastException in the foreach.
                List<IContentModel> ContentModels = subject.models["infoList"] as List<IContentModel>;

                XDocument yearInfoDataSource = new XDocument();

                XElement dataSetElement = new XElement(YearInfoTable.DataSetName);

                YearInfoContentModel insertModel;

                int lastId = 0;

                foreach (YearInfoContentModel item in ContentModels) {

                    // Only the record whose Id matches takes the edited model's values. Every
                    // other entry is written back as it is, so the file always keeps one record
                    // per list entry.
                    if (string.IsNullOrEmpty(yearInfo.Id) || !yearInfo.Id.Equals(item.Id)) {
                        insertModel = item;
                    }
                    else {
                        insertModel = yearInfo;
                    }

                    dataSetElement.Add(new XElement(YearInfoTable.DataTableName,
                                            new XElement(YearInfoTable.Id, insertModel.Id),
                                            new XElement(YearInfoTable.Enable, insertModel.Enable.ToString()),
                                            new XElement(YearInfoTable.Value, insertModel.Value),
                                            new XElement(YearInfoTable.Eto,DateUtil.GetEto(insertModel.Value))
                                            ));

                    // Example: Ids 1 and 3 leave lastId at 3, so a new year gets Id 4. A
                    // non-numeric Id makes Int32.Parse throw, and the file is not written.
                    if (lastId < Int32.Parse(insertModel.Id))
                        lastId = Int32.Parse(insertModel.Id);
                }

                if (string.IsNullOrEmpty(yearInfo.Id)) {
                    // A new year is always written as enabled, whatever yearInfo.Enable holds.
                    dataSetElement.Add(new XElement(YearInfoTable.DataTableName,
                                        new XElement(YearInfoTable.Id, (lastId + 1).ToString()),
                                        new XElement(YearInfoTable.Enable, true.ToString()),
                                        new XElement(YearInfoTable.Value, yearInfo.Value),
                                        new XElement(YearInfoTable.Eto, DateUtil.GetEto(yearInfo.Value))
                                        ));
                }


                yearInfoDataSource.Add(dataSetElement);

                // Nothing reaches the file until the whole document has been built, so an earlier
                // exception leaves the old file untouched.
                using (XmlTextWriter ytw = new XmlTextWriter(FilePathDataBase.getYearFilePath(), Encoding.UTF8)) {

                    ytw.Formatting = Formatting.Indented;

                    yearInfoDataSource.WriteTo(ytw);

                }

                yearInfoDataSource = null;

            }
            catch (Exception ex) {
                Console.WriteLine(ex.ToString());
                throw;
            }
        }

    }
}
