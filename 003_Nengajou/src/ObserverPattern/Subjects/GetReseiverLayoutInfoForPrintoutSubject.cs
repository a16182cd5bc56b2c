using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Galdelin.Nengajou.Models.DataBases;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Framework.ObserverPattern.Subjects;

namespace Galdelin.Nengajou.ObserverPattern.Subjects
{
    /// <summary>
    /// Loads the address-book XML files, builds one print content model per enabled person, then
    /// exposes the receiver layout records to observers.
    /// </summary>
    public class GetReseiverLayoutInfoForPrintoutSubject : Subject
    {
        public bool reseiverLayoutEnebleParam_ = true;
        public bool personalEnableParam_ = true;

        public IEnumerable<XElement> reseiverLayoutElements = null;
        public IEnumerable<XElement> personElements = null;
        /// <summary>
        /// Any exception stops the remaining steps, but observers are notified anyway. They must
        /// cope with "infoList" being absent and with reseiverLayoutElements being left as it was.
        /// </summary>
        public void doMyRole()
        {
            try
            {
                var personList = XDocument.Load(FilePathDataBase.getOtherPersonalFilePath());

                var groupList = XDocument.Load(FilePathDataBase.getGroupFilePath());

                var myList = XDocument.Load(FilePathDataBase.getMyPersonalFilePath());

                // Both joins are inner joins. A person whose GroupKey matches no group Id, or
                // whose SenderKey matches no record in the personal file, is dropped. A key
                // matching two records yields two rows for that person.
                var personsAndMyInfoAndGroupInfo =
                    personList.Descendants(PersonalInfoTable.DataTableName).Join(
                        groupList.Descendants(GroupInfoTable.DataTableName),
                        p => (string)p.Element(PersonalInfoTable.GroupKey),
                        g => (string)g.Element(GroupInfoTable.Id),
                        (p, g) => new { p = p, g = g }).Join(
                            myList.Descendants(PersonalInfoTable.DataTableName),
                            e => (string)e.p.Element(PersonalInfoTable.SenderKey),
                            m => (string)m.Element(PersonalInfoTable.Id),
                            (e, m) => new { e, m });

                // bool.ToString() gives "True" or "False", so the stored Enable text must match
                // that casing exactly. A person without an Enable element throws here and aborts
                // the whole load.
                var persons = personsAndMyInfoAndGroupInfo.Where(e=>e.e.p.Element(PersonalInfoTable.Enable).Value.Equals(personalEnableParam_.ToString())).Select(
                    e2 => new
                    {
                        personalId = e2.e.p.Element(PersonalInfoTable.Id),
                        personalPNoPre1 = e2.e.p.Element(PersonalInfoTable.PNoPre1),
                        personalPNoPre2 = e2.e.p.Element(PersonalInfoTable.PNoPre2),
                        personalPNoPre3 = e2.e.p.Element(PersonalInfoTable.PNoPre3),
                        personalPNoPost1 = e2.e.p.Element(PersonalInfoTable.PNoPost1),
                        personalPNoPost2 = e2.e.p.Element(PersonalInfoTable.PNoPost2),
                        personalPNoPost3 = e2.e.p.Element(PersonalInfoTable.PNoPost3),
                        personalPNoPost4 = e2.e.p.Element(PersonalInfoTable.PNoPost4),
                        personalAddress1 = e2.e.p.Element(PersonalInfoTable.Address1),
                        personalAddress2 = e2.e.p.Element(PersonalInfoTable.Address2),
                        personalAddress3 = e2.e.p.Element(PersonalInfoTable.Address3),
                        personalName1 = e2.e.p.Element(PersonalInfoTable.Name1),
                        personalName2 = e2.e.p.Element(PersonalInfoTable.Name2),
                        personalName3 = e2.e.p.Element(PersonalInfoTable.Name3),
                        personalName4 = e2.e.p.Element(PersonalInfoTable.Name4),
                        personalNPF1 = e2.e.p.Element(PersonalInfoTable.NPF1),
                        personalNPF2 = e2.e.p.Element(PersonalInfoTable.NPF2),
                        personalNPF3 = e2.e.p.Element(PersonalInfoTable.NPF3),
                        personalNPF4 = e2.e.p.Element(PersonalInfoTable.NPF4),
                        personalGroupKey = e2.e.p.Element(PersonalInfoTable.GroupKey),
                        personalGroupName = e2.e.g.Element(GroupInfoTable.Name),
                        personalSenderKey = e2.e.p.Element(PersonalInfoTable.SenderKey),
                        personalReseiverLayoutKey = e2.e.p.Element(PersonalInfoTable.ReseiverLayoutKey),
                        myPNoPre1 = e2.m.Element(PersonalInfoTable.PNoPre1),
                        myPNoPre2 = e2.m.Element(PersonalInfoTable.PNoPre2),
                        myPNoPre3 = e2.m.Element(PersonalInfoTable.PNoPre3),
                        myPNoPost1 = e2.m.Element(PersonalInfoTable.PNoPost1),
                        myPNoPost2 = e2.m.Element(PersonalInfoTable.PNoPost2),
                        myPNoPost3 = e2.m.Element(PersonalInfoTable.PNoPost3),
                        myPNoPost4 = e2.m.Element(PersonalInfoTable.PNoPost4),
                        myAddress1 = e2.m.Element(PersonalInfoTable.Address1),
                        myAddress2 = e2.m.Element(PersonalInfoTable.Address2),
                        myAddress3 = e2.m.Element(PersonalInfoTable.Address3),
                        myName1 = e2.m.Element(PersonalInfoTable.Name1),
                        myName2 = e2.m.Element(PersonalInfoTable.Name2),
                        myName3 = e2.m.Element(PersonalInfoTable.Name3),
                        myName4 = e2.m.Element(PersonalInfoTable.Name4),
                        myTel = e2.m.Element(PersonalInfoTable.Tel),
                    });

                var resultList = new ContentModelList();

                // The query is deferred, so the files are joined and filtered only as this loop
                // runs.
                foreach (var person in persons)
                {
                    var content = new PrintReseiverLayoutInfoContentModel();
                    // Every selected element must exist. A missing one is null, and reading .Value
                    // on it throws, which abandons the whole list.
                    content.ReseiverId = person.personalId.Value;
                    content.ReseiverPrim1 = person.personalPNoPre1.Value;
                    content.ReseiverPrim2 = person.personalPNoPre2.Value;
                    content.ReseiverPrim3 = person.personalPNoPre3.Value;
                    content.ReseiverPost1 = person.personalPNoPost1.Value;
                    content.ReseiverPost2 = person.personalPNoPost2.Value;
                    content.ReseiverPost3 = person.personalPNoPost3.Value;
                    content.ReseiverPost4 = person.personalPNoPost4.Value;
                    content.ReseiverAddress1 = person.personalAddress1.Value;
                    content.ReseiverAddress2 = person.personalAddress2.Value;
                    content.ReseiverAddress3 = person.personalAddress3.Value;
                    content.ReseiverName1 = person.personalName1.Value;
                    content.ReseiverName2 = person.personalName2.Value;
                    content.ReseiverName3 = person.personalName3.Value;
                    content.ReseiverName4 = person.personalName4.Value;
                    content.ReseiverNPF1 = person.personalNPF1.Value;
                    content.ReseiverNPF2 = person.personalNPF2.Value;
                    content.ReseiverNPF3 = person.personalNPF3.Value;
                    content.ReseiverNPF4 = person.personalNPF4.Value;
                    content.GroupId = person.personalGroupKey.Value;

                    content.ReseiverLayoutId = person.personalReseiverLayoutKey.Value;

                    // SenderId comes from the person's SenderKey. The join guarantees it equals
                    // the Id of the record the Sender fields are read from.
                    content.SenderId = person.personalSenderKey.Value;
                    content.SenderPrim1 = person.myPNoPre1.Value;
                    content.SenderPrim2 = person.myPNoPre2.Value;
                    content.SenderPrim3 = person.myPNoPre3.Value;
                    content.SenderPost1 = person.myPNoPost1.Value;
                    content.SenderPost2 = person.myPNoPost2.Value;
                    content.SenderPost3 = person.myPNoPost3.Value;
                    content.SenderPost4 = person.myPNoPost4.Value;
                    content.SenderAddress1 = person.myAddress1.Value;
                    content.SenderAddress2 = person.myAddress2.Value;
                    content.SenderAddress3 = person.myAddress3.Value;
                    content.SenderName1 = person.myName1.Value;
                    content.SenderName2 = person.myName2.Value;
                    content.SenderName3 = person.myName3.Value;
                    content.SenderName4 = person.myName4.Value;
                    content.SenderTel = person.myTel.Value;

                    resultList.addContentModel(content);
                }

                personList = null;
                groupList = null;
                myList = null;

                // This is added before the layout file is read, so a failure loading layouts still
                // leaves the list available to observers.
                models.Add("infoList", resultList);

                //読み込むDBファイルを変更する
                var reseiverLayoutList = XDocument.Load(FilePathDataBase.getReseiverLayoutFilePath());

                // This is deferred as well. The elements are enumerated only when an observer
                // reads them, from the document loaded here.
                reseiverLayoutElements =
                    reseiverLayoutList.Descendants(ReseiverLayoutInfoTable.DataTableName).Select(
                        p => p);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            // This sits outside the try so observers are always notified, whether or not loading
            // succeeded.
            notify(this);
        }
    }
}
