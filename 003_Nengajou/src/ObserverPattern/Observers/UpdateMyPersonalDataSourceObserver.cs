/*
 * Observer that rebuilds the my-personal XML file using the same replace-or-append logic as the
 * group update. Each "infoList" entry becomes a PERSON row under an INFO root, except that the
 * entry whose Id equals the input model's Id is written from the input. When the input Id is
 * empty, the input is appended instead as a new enabled row. The file is overwritten only after
 * every row has been built.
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
  public class UpdateMyPersonalDataSourceObserver : IObserver
  {
    public void doMyRole(ASubject aSubject)
    {
      try
      {
        Subject subject = aSubject as Subject;
        // The input is looked up under its class name. A value of another type becomes null
        // through as, and the Id checks below then throw.
        MyPersonalInfoContentModel inputMyPersonalInfo = subject.models["MyPersonalInfoContentModel"] as MyPersonalInfoContentModel;
        // The value must be exactly a List<IContentModel>. Anything else becomes null, and the
        // foreach then throws NullReferenceException.
        List<IContentModel> convertModels = subject.models["infoList"] as List<IContentModel>;
        XDocument xDoc = new XDocument();
        XElement  xRootElm = new XElement(PersonalInfoTable.DataSetName);
        MyPersonalInfoContentModel updateMyPersonalInfo;
        
        int maxId = 0;
        // Each element is cast to MyPersonalInfoContentModel, so any other kind of content model
        // in the list throws InvalidCastException.
        foreach ( MyPersonalInfoContentModel info in convertModels )
        {
          // With an empty input Id, no row is replaced. For example, input Id "3" with list Ids 1,
          // 3 and 5 writes rows 1 and 5 from the list and row 3 from the input.
          if ( string.IsNullOrEmpty( inputMyPersonalInfo.Id )
            || !inputMyPersonalInfo.Id.Equals( info.Id ) )
          {
            updateMyPersonalInfo = info;
          }
          else
          {
            updateMyPersonalInfo = inputMyPersonalInfo;
          }
          
          // Columns are written in this fixed order: ID, ENABLE, GROUP_KEY, PRIM1-3, SECO1-4,
          // ADDRESS1-3, NAME1-4, TEL. A null property gives an empty element because XElement
          // ignores null content, and Enable becomes "True" or "False".
          xRootElm.Add( new XElement(
            PersonalInfoTable.DataTableName,
            new
            XElement( PersonalInfoTable.Id,        updateMyPersonalInfo.Id ),
            new
            XElement( PersonalInfoTable.Enable,    updateMyPersonalInfo.Enable.ToString() ),
            new
            XElement( PersonalInfoTable.GroupKey,  updateMyPersonalInfo.GroupKey ),
            new
            XElement( PersonalInfoTable.PNoPre1,   updateMyPersonalInfo.PNoPre1 ),
            new
            XElement( PersonalInfoTable.PNoPre2,   updateMyPersonalInfo.PNoPre2 ),
            new
            XElement( PersonalInfoTable.PNoPre3,   updateMyPersonalInfo.PNoPre3 ),
            new
            XElement( PersonalInfoTable.PNoPost1,  updateMyPersonalInfo.PNoPost1 ),
            new
            XElement( PersonalInfoTable.PNoPost2,  updateMyPersonalInfo.PNoPost2 ),
            new
            XElement( PersonalInfoTable.PNoPost3,  updateMyPersonalInfo.PNoPost3 ),
            new
            XElement( PersonalInfoTable.PNoPost4,  updateMyPersonalInfo.PNoPost4 ),
            new
            XElement( PersonalInfoTable.Address1,  updateMyPersonalInfo.Address1 ),
            new
            XElement( PersonalInfoTable.Address2,  updateMyPersonalInfo.Address2 ),
            new
            XElement( PersonalInfoTable.Address3,  updateMyPersonalInfo.Address3 ),
            new
            XElement( PersonalInfoTable.Name1,     updateMyPersonalInfo.Name1  ),
            new
            XElement( PersonalInfoTable.Name2,     updateMyPersonalInfo.Name2  ),
            new
            XElement( PersonalInfoTable.Name3,     updateMyPersonalInfo.Name3  ),
            new
            XElement( PersonalInfoTable.Name4,     updateMyPersonalInfo.Name4  ),
            new
            XElement( PersonalInfoTable.Tel,       updateMyPersonalInfo.Tel  )
          ));
          
          // Each Id must parse as an integer or int.Parse throws FormatException before the file
          // is opened. Because maxId starts at 0, Ids 2 and 7 give 8 for a new row, and an empty
          // list gives 1.
          if ( maxId < int.Parse( updateMyPersonalInfo.Id ) ) maxId = int.Parse( updateMyPersonalInfo.Id );
          
        }

        // A non-empty input Id that matches no row adds nothing here, so that input is not saved.
        if ( string.IsNullOrEmpty( inputMyPersonalInfo.Id ) )
        {
          // The new row uses the same column order as the rewritten rows, with ENABLE fixed to
          // "True".
          xRootElm.Add( new XElement(
            PersonalInfoTable.DataTableName,
            new
            XElement( PersonalInfoTable.Id,       ( maxId + 1 ).ToString() ),
            new
            XElement( PersonalInfoTable.Enable,   true.ToString() ),
            new
            XElement( PersonalInfoTable.GroupKey, inputMyPersonalInfo.GroupKey ),
            new
            XElement( PersonalInfoTable.PNoPre1,  inputMyPersonalInfo.PNoPre1 ),
            new
            XElement( PersonalInfoTable.PNoPre2,  inputMyPersonalInfo.PNoPre2 ),
            new
            XElement( PersonalInfoTable.PNoPre3,  inputMyPersonalInfo.PNoPre3 ),
            new
            XElement( PersonalInfoTable.PNoPost1, inputMyPersonalInfo.PNoPost1 ),
            new
            XElement( PersonalInfoTable.PNoPost2, inputMyPersonalInfo.PNoPost2 ),
            new
            XElement( PersonalInfoTable.PNoPost3, inputMyPersonalInfo.PNoPost3 ),
            new
            XElement( PersonalInfoTable.PNoPost4, inputMyPersonalInfo.PNoPost4 ),
            new
            XElement( PersonalInfoTable.Address1, inputMyPersonalInfo.Address1 ),
            new
            XElement( PersonalInfoTable.Address2, inputMyPersonalInfo.Address2 ),
            new
            XElement( PersonalInfoTable.Address3, inputMyPersonalInfo.Address3 ),
            new
            XElement( PersonalInfoTable.Name1,    inputMyPersonalInfo.Name1  ),
            new
            XElement( PersonalInfoTable.Name2,    inputMyPersonalInfo.Name2  ),
            new
            XElement( PersonalInfoTable.Name3,    inputMyPersonalInfo.Name3  ),
            new
            XElement( PersonalInfoTable.Name4,    inputMyPersonalInfo.Name4  ),
            new
            XElement( PersonalInfoTable.Tel,    inputMyPersonalInfo.Tel  )
          ));
        }

        xDoc.Add( xRootElm );
        // The writer creates or truncates the my-personal file, not the other-personal file.
        using ( XmlTextWriter w = new XmlTextWriter( FilePathDataBase.getMyPersonalFilePath(), System.Text.Encoding.UTF8 ) )
        {
          w.Formatting = Formatting.Indented;
          xDoc.WriteTo( w );
        }
        xDoc = null;
      }
      catch( Exception a_e )
      {
        // The error is printed and then rethrown, so the subject's caller still sees it.
        Console.WriteLine( a_e.ToString() );
        throw;
      }
    }
  }
}
