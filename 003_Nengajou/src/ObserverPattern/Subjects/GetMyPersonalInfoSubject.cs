/*
 * Builds the list of personal records that observers read. doMyRole loads the group file and the
 * personal-info file and joins each person to the group whose Id equals the person's GroupKey. For
 * each joined row it builds a MyPersonalInfoContentModel. The full list is stored in models under
 * "infoList". Observers are then notified, whether or not loading succeeded, because notify sits
 * outside the try block.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Galdelin.Framework.ObserverPattern.Subjects;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Nengajou.Models.DataBases;

namespace Galdelin.Nengajou.ObserverPattern.Subjects
{
    public class GetMyPersonalInfoSubject : Subject
    {
        public bool enableParam = true;
        public void doMyRole()
        {
            try
            {
                XDocument groupDoc = XDocument.Load(FilePathDataBase.getGroupFilePath());
                XDocument myPersonalDoc = XDocument.Load(FilePathDataBase.getMyPersonalFilePath());

                // This is an inner join: a person whose GroupKey matches no group is left out, and
                // a key matching two groups yields two rows. The query is deferred, so it runs
                // only when the foreach below enumerates it.
                var sqlLikeTable = from person in myPersonalDoc.Descendants(PersonalInfoTable.DataTableName)
                                   join grp in groupDoc.Descendants(GroupInfoTable.DataTableName)
                                   on (string)person.Element(PersonalInfoTable.GroupKey) equals (string)grp.Element(GroupInfoTable.Id)
                                   select new
                                   {
                                       // The row keeps element references, not values. If a person
                                       // lacks any of these elements, reading .Value below throws
                                       // a NullReferenceException and the whole load is abandoned.
                                       personId = person.Element(PersonalInfoTable.Id),
                                       personEnable = person.Element(PersonalInfoTable.Enable),
                                       personPrim1 = person.Element(PersonalInfoTable.PNoPre1), 
                                       personPrim2 = person.Element(PersonalInfoTable.PNoPre2), 
                                       personPrim3 = person.Element(PersonalInfoTable.PNoPre3),
                                       personSeco1 = person.Element(PersonalInfoTable.PNoPost1),
                                       personSeco2 = person.Element(PersonalInfoTable.PNoPost2),
                                       personSeco3 = person.Element(PersonalInfoTable.PNoPost3),
                                       personSeco4 = person.Element(PersonalInfoTable.PNoPost4),
                                       personAddress1 = person.Element(PersonalInfoTable.Address1),
                                       personAddress2 = person.Element(PersonalInfoTable.Address2),
                                       personAddress3 = person.Element(PersonalInfoTable.Address3),
                                       personName1 = person.Element(PersonalInfoTable.Name1),
                                       personName2 = person.Element(PersonalInfoTable.Name2),
                                       personName3 = person.Element(PersonalInfoTable.Name3),
                                       personName4 = person.Element(PersonalInfoTable.Name4),
                                       groupId = person.Element(PersonalInfoTable.GroupKey),
                                       groupName = grp.Element(GroupInfoTable.Name),
                                       personTel = person.Element(PersonalInfoTable.Tel)
                                   };

                ContentModelList contentModelList = new ContentModelList();
                MyPersonalInfoContentModel cm;
                
                foreach (var sqlLikeTableRecord in sqlLikeTable)
                {
                    cm = new MyPersonalInfoContentModel();
                    cm.Id = sqlLikeTableRecord.personId.Value;
                    // bool.Parse accepts "true" or "false" in any case. Any other text throws a
                    // FormatException, which ends the loop.
                    cm.Enable = bool.Parse(sqlLikeTableRecord.personEnable.Value);
                    cm.PNoPre1 = sqlLikeTableRecord.personPrim1.Value;
                    cm.PNoPre2 = sqlLikeTableRecord.personPrim2.Value;
                    cm.PNoPre3 = sqlLikeTableRecord.personPrim3.Value;
                    cm.PNoPost1 = sqlLikeTableRecord.personSeco1.Value;
                    cm.PNoPost2 = sqlLikeTableRecord.personSeco2.Value;
                    cm.PNoPost3 = sqlLikeTableRecord.personSeco3.Value;
                    cm.PNoPost4 = sqlLikeTableRecord.personSeco4.Value;
                    cm.GroupKey = sqlLikeTableRecord.groupId.Value;
                    cm.GroupName = sqlLikeTableRecord.groupName.Value;
                    cm.Address1 = sqlLikeTableRecord.personAddress1.Value;
                    cm.Address2 = sqlLikeTableRecord.personAddress2.Value;
                    cm.Address3 = sqlLikeTableRecord.personAddress3.Value;
                    cm.Name1 = sqlLikeTableRecord.personName1.Value;
                    cm.Name2 = sqlLikeTableRecord.personName2.Value;
                    cm.Name3 = sqlLikeTableRecord.personName3.Value;
                    cm.Name4 = sqlLikeTableRecord.personName4.Value;
                    cm.Tel = sqlLikeTableRecord.personTel.Value;
                    contentModelList.addContentModel(cm);
                }
                sqlLikeTable = null;
                myPersonalDoc = null;
                groupDoc = null;
                // The list is stored only after every row has converted. A failure anywhere above
                // skips this line, so a partly built list is never published.
                models.Add("infoList", contentModelList);
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed, so the caller only learns of the failure
                // through what is missing from models.
                System.Console.WriteLine(e.ToString());
            }
            notify(this);
        }
    }
}
