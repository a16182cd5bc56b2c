using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using Galdelin.Framework.ObserverPattern.Observers;
using Galdelin.Framework.ObserverPattern.Subjects;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Nengajou.Models.DataBases;
using Galdelin.Nengajou.ObserverPattern.Subjects;

namespace Galdelin.Nengajou.ObserverPattern.Observers
{
  public class UpdateYearDataSourceObserver : IObserver
  {
    public void doMyRole( ASubject aSubject )
    {
      try
      {
        Subject subject = aSubject as Subject;
        YearInfoContentModel          inputYear = subject.models["YearInfoContentModel"] as YearInfoContentModel;
        List<IContentModel> convertModels = subject.models["infoList"] as List<IContentModel>;
        XDocument xDoc = new XDocument();
        XElement  xRootElm = new XElement( YearInfoTable.DataSetName );
        YearInfoContentModel updateYear;
        
        int maxId = 0;
        foreach ( YearInfoContentModel info in convertModels )
        {
          if ( string.IsNullOrEmpty( inputYear.Id )
            || !inputYear.Id.Equals( info.Id ) )
          {
            updateYear = info;
          }
          else
          {
            updateYear = inputYear;
          }
          
          xRootElm.Add( new XElement(
            YearInfoTable.DataTableName,
            new
            XElement( YearInfoTable.Id,     updateYear.Id ),
            new
            XElement( YearInfoTable.Enable, updateYear.Enable.ToString() ),
            new
            XElement( YearInfoTable.Year,   updateYear.Value )
          ));
          
          if ( maxId < int.Parse( updateYear.Id ) ) maxId = int.Parse( updateYear.Id );
          
        }

        if ( string.IsNullOrEmpty( inputYear.Id ) )
        {
          xRootElm.Add( new XElement(
            YearInfoTable.DataTableName,
            new
            XElement( YearInfoTable.Id,     ( maxId + 1 ).ToString() ),
            new
            XElement( YearInfoTable.Enable, true.ToString() ),
            new
            XElement( YearInfoTable.Year,   inputYear.Value )
          ));
        }

        xDoc.Add( xRootElm );
        XmlTextWriter w = new XmlTextWriter( FilePathDataBase.getYearFilePath(), System.Text.Encoding.UTF8 );
        w.Formatting = Formatting.Indented;
        xDoc.WriteTo( w );
        w.Close();
        xDoc = null;
      }
      catch( Exception a_e )
      {
        Console.WriteLine( a_e.ToString() );
      }
    }
  }
}
