/*
 * Observer that loads the year XML file and looks up its first element named by
 * YearInfoTable.DataSetName. A missing file or a missing element throws, and the catch rethrows it
 * unchanged to the caller.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Galdelin.Framework.ObserverPattern.Observers;
using Galdelin.Framework.ObserverPattern.Subjects;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Nengajou.Models.DataBases;

namespace Galdelin.Nengajou.ObserverPattern.Observers
{
  public class ReadAllYearDataSourceObserver : IObserver
  {
    public void doMyRole( ASubject aSubject )
    {
      try
      {
        XDocument xDoc = XDocument.Load( FilePathDataBase.getYearFilePath() );
        
        XElement startElement;

        startElement = xDoc.Descendants( YearInfoTable.DataSetName ).First();
     
      }
      catch( Exception a_e )
      {
        throw;
      }
    }
  }
}
