/*
 * Observer that rewrites the whole group XML file from the subject's models. Each "infoList" entry
 * becomes a GROUP row under an INFO root, except the entry whose Id matches the input model, which
 * is written from the input instead. An input with an empty Id is appended as a new enabled row.
 * Errors are printed and rethrown.
 */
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
  public class UpdateGroupDataSourceObserver : IObserver
  {
    public void doMyRole(ASubject aSubject)
    {
      try
      {
        Subject subject = aSubject as Subject;
        GroupInfoContentModel inputGroupInfo = subject.models["GroupInfoContentModel"] as GroupInfoContentModel;
        List<IContentModel> convertModels = subject.models["infoList"] as List<IContentModel>;
        XDocument xDoc = new XDocument();
        XElement  xRootElm = new XElement( GroupInfoTable.DataSetName );
        GroupInfoContentModel updateGroupInfo;

        int maxId = 0;
        // The typed foreach casts each element, so any entry that is not a GroupInfoContentModel
        // throws InvalidCastException.
        foreach ( GroupInfoContentModel info in convertModels )
        {
          if ( string.IsNullOrEmpty( inputGroupInfo.Id )
            || !inputGroupInfo.Id.Equals( info.Id ) )
          {
            updateGroupInfo = info;
          }
          else
          {
            updateGroupInfo = inputGroupInfo;
          }

          xRootElm.Add( new XElement(
            GroupInfoTable.DataTableName,
            new
            XElement( GroupInfoTable.Id,     updateGroupInfo.Id ),
            new
            XElement( GroupInfoTable.Enable, updateGroupInfo.Enable.ToString() ),
            new
            XElement( GroupInfoTable.Name,   updateGroupInfo.Name )
          ));

          // Every Id must parse as an integer or int.Parse throws before the file is opened, which
          // leaves the old file unchanged. Because maxId starts at 0, Ids 1, 4 and 2 give a new Id
          // of 5, and an empty list gives 1.
          if ( maxId < int.Parse( updateGroupInfo.Id ) ) maxId = int.Parse( updateGroupInfo.Id );

        }

        // An input whose Id is non-empty but matches no existing row is not written at all.
        if ( string.IsNullOrEmpty( inputGroupInfo.Id ) )
        {
          xRootElm.Add( new XElement(
            GroupInfoTable.DataTableName,
            new
            XElement( GroupInfoTable.Id,     ( maxId + 1 ).ToString() ),
            new
            XElement( GroupInfoTable.Enable, true.ToString() ),
            new
            XElement( GroupInfoTable.Name,   inputGroupInfo.Name )
          ));
        }

        xDoc.Add( xRootElm );
        // Opening the writer on this path creates the file or truncates it. Indented output is
        // written as UTF-8.
        using ( XmlTextWriter w = new XmlTextWriter( FilePathDataBase.getGroupFilePath(), System.Text.Encoding.UTF8 ) )
        {
          w.Formatting = Formatting.Indented;
          xDoc.WriteTo( w );
        }
        xDoc = null;
      }
      catch( Exception a_e )
      {
        Console.WriteLine( a_e.ToString() );
        throw;
      }
    }
  }
}
