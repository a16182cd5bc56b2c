/*
 * Loads the receiver layout XML file, keeps its layout-table elements in LayoutElements, then
 * notifies the observers. If loading fails, the error is logged, LayoutElements keeps its earlier
 * value (null on first use), and observers are still notified.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using Galdelin.Framework.ObserverPattern.Observers;
using Galdelin.Nengajou.Models.DataBases;

namespace Galdelin.Nengajou.ObserverPattern.Subjects
{
    public class GetReseiverLayoutInfoSubject : Subject
    {

        public IEnumerable<XElement> LayoutElements;

        public void doMyRole() {
            try {
                var re = XDocument.Load(FilePathDataBase.getReseiverLayoutFilePath());
                this.LayoutElements = re.Descendants(ReseiverLayoutInfoTable.DataTableName).Select(rl => rl);
            } catch (Exception e) {
                //エラー時はログ出力
                Console.WriteLine(e.ToString());
            }

            this.notify(this);
        }

    }
}
