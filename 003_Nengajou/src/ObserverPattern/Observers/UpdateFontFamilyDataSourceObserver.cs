/*
 * Saves the font family list back to its XML file by rebuilding the whole document from the
 * in-memory list. The subject supplies the edited model under "FontFamilyInfoContentModel" and the
 * current list under "infoList". The edited model replaces the list entry with the same Id, or,
 * when its Id is empty, is appended as a new enabled record with the next Id. The file is then
 * overwritten in one pass.
 */
using Galdelin.Framework.ObserverPattern.Observers;
using Galdelin.Framework.ObserverPattern.Subjects;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Nengajou.Models.DataBases;
using Galdelin.Nengajou.ObserverPattern.Subjects;
using Galdelin.Nengajou.Views;
using Galdelin.Nengajou.Views.LayoutListViewItems;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using System.Xml.Linq;

namespace Galdelin.Nengajou.ObserverPattern.Observers {
    public class UpdateFontFamilyDataSourceObserver : IObserver {
        public void doMyRole(ASubject aSubject) {
            try {
                Subject mySubject = (Subject)aSubject;
                FontFamilyInfoContentModel updMod = mySubject.models["FontFamilyInfoContentModel"] as FontFamilyInfoContentModel;

                List<IContentModel> listMods = mySubject.models["infoList"] as List<IContentModel>;

                XDocument xDoc = new XDocument();
                XElement fontFamilyInfoDataSetElement = new XElement(FontFamilyInfoTable.DataSetName);
                int maxId = 0;
                // The foreach casts every entry to FontFamilyInfoContentModel, so a list holding
                // any other IContentModel throws here.
                foreach(FontFamilyInfoContentModel mod in listMods) {
                    FontFamilyInfoContentModel _mod;
                    // Example: updMod.Id "2" with list Ids 1, 2, 3 writes records 1 and 3 from the
                    // list and record 2 from updMod; an empty updMod.Id writes all list entries
                    // unchanged.
                    if(string.IsNullOrEmpty(updMod.Id) || !updMod.Id.Equals(mod.Id)) {
                        _mod = mod;
                    } else {
                        _mod = updMod;
                    }
                    fontFamilyInfoDataSetElement.Add(new XElement(FontFamilyInfoTable.DataTableName,
                        new XElement(FontFamilyInfoTable.Id, _mod.Id),
                        new XElement(FontFamilyInfoTable.Enable, _mod.Enable.ToString()),
                        new XElement(FontFamilyInfoTable.Name, _mod.FontFamilyName))
                         );

                    // Every Id must parse as an int; a non-numeric or empty Id throws and aborts
                    // the save before the file is opened.
                    if (maxId < int.Parse(_mod.Id)) {
                        maxId = int.Parse(_mod.Id);
                    }
                }
                // Example: list Ids 1, 2, 5 give the new record Id 6; an empty list gives Id 1.
                if (string.IsNullOrEmpty(updMod.Id)) {
                    fontFamilyInfoDataSetElement.Add(new XElement(FontFamilyInfoTable.DataTableName,
                        new XElement(FontFamilyInfoTable.Id, (maxId + 1).ToString()),
                        new XElement(FontFamilyInfoTable.Enable, true.ToString()),
                        new XElement(FontFamilyInfoTable.Name, updMod.FontFamilyName))
                         );
                }
                xDoc.Add(fontFamilyInfoDataSetElement);
                // The file is opened only after the full document is built, and is replaced rather
                // than appended to; output is UTF-8 with indentation.
                using (XmlTextWriter writer = new XmlTextWriter(FilePathDataBase.getFontFamilyFilePath(), Encoding.UTF8)) {
                    writer.Formatting = Formatting.Indented;
                    xDoc.WriteTo(writer);
                }
                xDoc = null;
            } catch (Exception ex) {
                Console.WriteLine(ex.ToString());
                // Unlike the list-view observer, failures here are logged and then rethrown so the
                // caller sees them.
                throw;
            }
        }
    }
}
