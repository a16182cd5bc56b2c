/*
 * Turns the layout elements held by a GetIllustLayoutInfoSubject into a print file. For each
 * layout it builds a PrintData element and copies into it the Id, Year, Name, illust and label
 * children, in that order. All PrintData elements go under one PrintDataSet root, which is written
 * as indented UTF-8 XML to the printout layout file path. Any exception is written to the console
 * and rethrown to the caller. If the subject is not a GetIllustLayoutInfoSubject, the cast yields
 * null and the loop throws.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Galdelin.Framework.ObserverPattern.Observers;
using Galdelin.Framework.ObserverPattern.Subjects;
using Galdelin.Nengajou.Models.DataBases;
using Galdelin.Nengajou.ObserverPattern.Subjects;

namespace Galdelin.Nengajou.ObserverPattern.Observers
{
    public class CreateIllustLayoutForPrintObserver : IObserver
    {
        public string outputPath;
        public void doMyRole(ASubject aSubject)
        {
            try
            {
                GetIllustLayoutInfoSubject subject = aSubject as GetIllustLayoutInfoSubject;

                XDocument myLayoutDataSource = new XDocument();

                XElement PrintDataSet = new XElement(IllustLayoutInfoTable.PrintDataSetName);
                XElement PrintData;
                foreach (XElement layout in subject.LayoutElements)
                {
                    PrintData = new XElement(IllustLayoutInfoTable.PrintDataTableName);
                    // Elements returns every child with that name, so repeated illust or label
                    // children are all copied, and a missing one adds nothing. Because these
                    // elements already have a parent, Add copies them and leaves the source
                    // unchanged.
                    PrintData.Add(layout.Elements(IllustLayoutInfoTable.Id));
                    PrintData.Add(layout.Elements(IllustLayoutInfoTable.Year));
                    PrintData.Add(layout.Elements(IllustLayoutInfoTable.Name));
                    PrintData.Add(layout.Elements(IllustLayoutInfoTable.illust));
                    PrintData.Add(layout.Elements(IllustLayoutInfoTable.label));
                    PrintDataSet.Add(PrintData);
                }

                myLayoutDataSource.Add(PrintDataSet);
                // This creates or overwrites the file, and the using block flushes and closes it
                // even if writing fails.
                using (XmlTextWriter xtw = new XmlTextWriter(FilePathDataBase.getPrintoutIllustLayoutFilePath(), Encoding.UTF8))
                {
                    xtw.Formatting = Formatting.Indented;
                    myLayoutDataSource.WriteTo(xtw);
                }


                myLayoutDataSource = null;
            }
            catch (Exception ee)
            {
                System.Console.WriteLine(ee.ToString());
                // A bare throw keeps the original stack trace.
                throw;
            }
        }
    }
}
