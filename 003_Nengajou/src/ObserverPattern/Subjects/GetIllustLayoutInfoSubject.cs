/*
 * Reads the illustration layout XML file and keeps the row elements whose Year text starts with
 * yearParam in LayoutElements. It then notifies observers, which read that sequence from the
 * subject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Galdelin.Framework.ObserverPattern.Observers;
using Galdelin.Framework.ObserverPattern.Subjects;
using Galdelin.Nengajou.Models.DataBases;
using System.IO;
using Galdelin.Nengajou.Models.Contents;
using System.Windows;

namespace Galdelin.Nengajou.ObserverPattern.Subjects
{
    /// <summary>
    /// イラストレイアウト情報取得サブジェクトです。
    /// </summary>
    public class GetIllustLayoutInfoSubject : ObserverPattern.Subjects.Subject
    {

        /// <summary>
        /// This is a prefix matched against each layout's Year text. The empty default matches
        /// every layout, while "2012" keeps only Years that begin with 2012.
        /// </summary>
        public String yearParam = "";
        
        public IEnumerable<XElement> LayoutElements;

        public void doMyRole()
        {
            try
            {
                var xmlString = File.ReadAllText(FilePathDataBase.getIllustLayoutFilePath());
                var rootElem = XElement.Parse(xmlString);

                // The query is deferred. Filtering runs each time LayoutElements is enumerated,
                // and the parsed tree stays reachable through it after rootElem is cleared. A row
                // without a Year child throws during that enumeration, outside this try.
                this.LayoutElements = from layoutElem in rootElem.Descendants(IllustLayoutInfoTable.DataTableName)
                                      where layoutElem.Element(IllustLayoutInfoTable.Year).Value.StartsWith(this.yearParam)
                                      select layoutElem;

                rootElem = null;
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(e.ToString());
            }
            // This runs after a read or parse failure too. LayoutElements then keeps its previous
            // value, which is null on a new subject.
            notify(this);
        }
    }//クラス
}
