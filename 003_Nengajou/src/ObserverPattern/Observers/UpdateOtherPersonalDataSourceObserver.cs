/*
 * Saves the other-personal records to their XML file by rebuilding the full document from the list
 * under "infoList", with the edited model taken from the subject under
 * "OtherPersonalInfoContentModel". Each list entry becomes one record with twenty-three child
 * elements in a fixed order, from Id through ReseiverLayoutKey. The entry whose Id equals the
 * edited model's Id is written from the edited model instead. When the edited model has no Id, it
 * is appended as a new record numbered one above the highest existing Id, and the file is
 * overwritten only after the whole document is built.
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
    public class UpdateOtherPersonalDataSourceObserver : IObserver {
        public void doMyRole(ASubject aSubject) {
            try {
                Subject mySubject = (Subject)aSubject;
                // The as cast gives null rather than throwing when the stored value has another
                // type; a null updMod then fails at its first Id read below, inside the try.
                OtherPersonalInfoContentModel updMod = mySubject.models["OtherPersonalInfoContentModel"] as OtherPersonalInfoContentModel;

                // The same holds for the list: if "infoList" does not hold a List<IContentModel>,
                // listMods is null and the foreach throws.
                List<IContentModel> listMods = mySubject.models["infoList"] as List<IContentModel>;


                XDocument xDoc = new XDocument();
                // Element names come from PersonalInfoTable, so changing a constant there changes
                // the layout this method writes, and whatever reads the file must match it.
                XElement xmlElement = new XElement(PersonalInfoTable.DataSetName);
                int maxId = 0;
                // Every list entry is cast to OtherPersonalInfoContentModel; any other model type
                // in the list throws InvalidCastException and aborts the save.
                foreach (OtherPersonalInfoContentModel mod in listMods) {
                    OtherPersonalInfoContentModel _mod;
                    // An empty updMod.Id never matches, so a new record leaves all existing ones
                    // as they are; a non-empty Id replaces every entry with that Id, and if none
                    // matches, updMod is not written at all.
                    if (string.IsNullOrEmpty(updMod.Id) || !updMod.Id.Equals(mod.Id)) {
                        _mod = mod;
                    } else {
                        _mod = updMod;
                    }
                    // The child order here must stay the same as in the new-record branch below,
                    // since both build the same record shape; a field added to the model has to be
                    // added to both lists.
                    xmlElement.Add(new XElement(PersonalInfoTable.DataTableName,
                            new XElement(PersonalInfoTable.Id, _mod.Id),
                            new XElement(PersonalInfoTable.Enable, _mod.Enable.ToString()),
                            new XElement(PersonalInfoTable.GroupKey, _mod.GroupKey),
                            new XElement(PersonalInfoTable.PNoPre1, _mod.PNoPre1),
                            new XElement(PersonalInfoTable.PNoPre2, _mod.PNoPre2),
                            new XElement(PersonalInfoTable.PNoPre3, _mod.PNoPre3),
                            new XElement(PersonalInfoTable.PNoPost1, _mod.PNoPost1),
                            new XElement(PersonalInfoTable.PNoPost2, _mod.PNoPost2),
                            new XElement(PersonalInfoTable.PNoPost3, _mod.PNoPost3),
                            new XElement(PersonalInfoTable.PNoPost4, _mod.PNoPost4),
                            new XElement(PersonalInfoTable.Address1, _mod.Address1),
                            new XElement(PersonalInfoTable.Address2, _mod.Address2),
                            new XElement(PersonalInfoTable.Address3, _mod.Address3),
                            new XElement(PersonalInfoTable.Name1, _mod.Name1),
                            new XElement(PersonalInfoTable.Name2, _mod.Name2),
                            new XElement(PersonalInfoTable.Name3, _mod.Name3),
                            new XElement(PersonalInfoTable.Name4, _mod.Name4),
                            new XElement(PersonalInfoTable.NPF1, _mod.NPF1),
                            new XElement(PersonalInfoTable.NPF2, _mod.NPF2),
                            new XElement(PersonalInfoTable.NPF3, _mod.NPF3),
                            new XElement(PersonalInfoTable.NPF4, _mod.NPF4),
                            new XElement(PersonalInfoTable.SenderKey, _mod.SenderKey),
                            new XElement(PersonalInfoTable.ReseiverLayoutKey, _mod.ReseiverLayoutKey)
                            )
                         );

                    // The maximum is taken over the Ids actually written, including updMod's; each
                    // must parse as an int, and a non-numeric Id throws before the file is
                    // touched.
                    if (maxId < int.Parse(_mod.Id)) {
                        maxId = int.Parse(_mod.Id);
                    }
                }

                // Example: Ids 3, 7, 4 give a new Id of 8. Unlike the font family save, Enable is
                // copied from updMod rather than forced to true.
                if (string.IsNullOrEmpty(updMod.Id)) {
                    xmlElement.Add(new XElement(PersonalInfoTable.DataTableName,
                                new XElement(PersonalInfoTable.Id, (maxId + 1).ToString()),
                                new XElement(PersonalInfoTable.Enable, updMod.Enable.ToString()),
                                new XElement(PersonalInfoTable.GroupKey, updMod.GroupKey),
                                new XElement(PersonalInfoTable.PNoPre1, updMod.PNoPre1),
                                new XElement(PersonalInfoTable.PNoPre2, updMod.PNoPre2),
                                new XElement(PersonalInfoTable.PNoPre3, updMod.PNoPre3),
                                new XElement(PersonalInfoTable.PNoPost1, updMod.PNoPost1),
                                new XElement(PersonalInfoTable.PNoPost2, updMod.PNoPost2),
                                new XElement(PersonalInfoTable.PNoPost3, updMod.PNoPost3),
                                new XElement(PersonalInfoTable.PNoPost4, updMod.PNoPost4),
                                new XElement(PersonalInfoTable.Address1, updMod.Address1),
                                new XElement(PersonalInfoTable.Address2, updMod.Address2),
                                new XElement(PersonalInfoTable.Address3, updMod.Address3),
                                new XElement(PersonalInfoTable.Name1, updMod.Name1),
                                new XElement(PersonalInfoTable.Name2, updMod.Name2),
                                new XElement(PersonalInfoTable.Name3, updMod.Name3),
                                new XElement(PersonalInfoTable.Name4, updMod.Name4),
                                new XElement(PersonalInfoTable.NPF1, updMod.NPF1),
                                new XElement(PersonalInfoTable.NPF2, updMod.NPF2),
                                new XElement(PersonalInfoTable.NPF3, updMod.NPF3),
                                new XElement(PersonalInfoTable.NPF4, updMod.NPF4),
                                new XElement(PersonalInfoTable.SenderKey, updMod.SenderKey),
                                new XElement(PersonalInfoTable.ReseiverLayoutKey, updMod.ReseiverLayoutKey)
                                )
                           );
                }



                xDoc.Add(xmlElement);
                // XmlTextWriter creates or truncates the file at this path and writes UTF-8;
                // indentation puts each element on its own line.
                using (XmlTextWriter writer = new XmlTextWriter(FilePathDataBase.getOtherPersonalFilePath(), Encoding.UTF8)) {
                    writer.Formatting = Formatting.Indented;
                    xDoc.WriteTo(writer);
                }
                xDoc = null;
            } catch (Exception ex) {
                Console.WriteLine(ex.ToString());
                // The exception is logged and rethrown unchanged, so callers must handle a failed
                // save; if the failure came from the writer, the file may already have been
                // truncated.
                throw;
            }
        }
    }
}
