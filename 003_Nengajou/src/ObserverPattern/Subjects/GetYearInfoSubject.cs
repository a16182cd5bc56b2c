/*
 * Loads year records from the XML file whose path FilePathDataBase supplies and publishes them to
 * observers. doMyRole reads the id, enable, value and eto child elements of each matching element
 * into a YearInfoContentModel. It collects these in a ContentModelList stored under the "infoList"
 * key of the inherited models, then notifies observers. Notification happens even when loading
 * fails; in that case nothing is stored.
 */
using System;
using System.Linq;
using System.Xml.Linq;

using Galdelin.Framework.ObserverPattern.Subjects;
using Galdelin.Nengajou.Models.DataBases;
using Galdelin.Nengajou.Models.Contents;

namespace Galdelin.Nengajou.ObserverPattern.Subjects
{
    public class GetYearInfoSubject : 
        Subject
    {
        public bool enableParam = true;

        public void doMyRole()
        {
            try
            {
                var xd = XDocument.Load(FilePathDataBase.getYearFilePath());
                var item = xd.Descendants(YearInfoTable.DataTableName)
                    .Select(y => new
                    {
                        yearId = y.Element(YearInfoTable.Id),
                        yearEnable = y.Element(YearInfoTable.Enable),
                        yearValue = y.Element(YearInfoTable.Value),
                        yearEto = y.Element(YearInfoTable.Eto)
                    }
                    );

                var cml = new ContentModelList();
                foreach (var i in item)
                {
                    var ic = new YearInfoContentModel();
                    ic.Id = i.yearId.Value;
                    // Boolean.Parse accepts only "True" or "False" (case-insensitive); any other
                    // text throws and abandons the whole list.
                    ic.Enable = Boolean.Parse(i.yearEnable.Value);
                    ic.Value = i.yearValue.Value;
                    ic.Eto = i.yearEto.Value;

                    cml.addContentModel(ic);
                }
                item = null;
                xd = null;
                this.models.Add("infoList", cml);

            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.ToString());
            }
            // Sits outside the try, so observers are notified after a failure too.
            this.notify(this);
        }
    }
}
