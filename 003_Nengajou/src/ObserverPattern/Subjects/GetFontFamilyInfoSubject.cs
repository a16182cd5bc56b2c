/*
 * Loads the font family table XML and turns each row element into a FontFamilyInfoContentModel
 * holding its Id, Enable flag and family name. It collects them into a ContentModelList stored
 * under "infoList" in this subject's models, then notifies observers. Notification happens even
 * when loading fails.
 */
using System;
using System.Linq;
using Galdelin.Framework.ObserverPattern.Subjects;
using Galdelin.Nengajou.Models.DataBases;
using System.Xml.Linq;
using Galdelin.Nengajou.Models.Contents;

namespace Galdelin.Nengajou.ObserverPattern.Subjects
{
    public class GetFontFamilyInfoSubject : ObserverPattern.Subjects.Subject
    {
        public Boolean enableParam = true;
        
        
        public void doMyRole()
        {
            try
            {
                var rootElem = XDocument.Load(FilePathDataBase.getFontFamilyFilePath());

                // Descendants finds row elements at any depth. A row missing one of the three
                // children gives null here, which throws when its Value is read below.
                var entries = from container in rootElem.Descendants(FontFamilyInfoTable.DataTableName)
                              select new
                              {
                                  fontId = container.Element(FontFamilyInfoTable.Id),
                                  fontEnable = container.Element(FontFamilyInfoTable.Enable),
                                  fontName = container.Element(FontFamilyInfoTable.Name)
                              };

                ContentModelList models = new ContentModelList();

                foreach (var entry in entries)
                {
                    var model = new FontFamilyInfoContentModel();
                    model.Id = entry.fontId.Value;
                    // Boolean.Parse accepts only "True" or "False" in any letter case, with
                    // surrounding whitespace allowed. Any other text throws FormatException.
                    model.Enable = Boolean.Parse(entry.fontEnable.Value);
                    model.FontFamilyName = entry.fontName.Value;
                    models.addContentModel(model);
                }

                entries = null;
                rootElem = null;
                // The list is stored only after every row has parsed. Any failure above leaves
                // "infoList" unset, yet observers are still notified.
                this.models.Add("infoList", models);
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.ToString());
            }

          //お知らせ！！
            notify(this);
        }
    }
}
