/*
 * Observer that loads the group, other-personal and my-personal XML files, sets NAME on the first
 * GROUP row under the group file's first INFO element to a literal string, and saves only the
 * group file back. If any of the three loads fails, nothing is saved.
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
  public class PostCreateNewYearObserver : IObserver
  {
    public void doMyRole( ASubject aSubject )
    {
      try
      {
        XDocument xDocGroup = XDocument.Load( FilePathDataBase.getGroupFilePath() );
        XDocument xDocPersonal = XDocument.Load( FilePathDataBase.getOtherPersonalFilePath() );
        XDocument xDocMyPersonal = XDocument.Load( FilePathDataBase.getMyPersonalFilePath() );

        XElement startElement;

        startElement = xDocGroup.Descendants( GroupInfoTable.DataSetName ).First();

        startElement = xDocPersonal.Descendants( PersonalInfoTable.DataSetName ).First();

        // First throws if there is no INFO element, and Element returns null when INFO has no
        // GROUP child, which makes this call fail. SetElementValue replaces NAME, or adds it if it
        // is absent.
        xDocGroup.Descendants(
          GroupInfoTable.DataSetName ).First().Element(
          GroupInfoTable.DataTableName ).SetElementValue(
          GroupInfoTable.Name,
          "nemess"
        );

        xDocGroup.Save( FilePathDataBase.getGroupFilePath() );
      }
      catch( Exception a_e )
      {
        throw;
      }
    }
  }
}
