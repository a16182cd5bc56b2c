using System;
using System.Linq;
using System.Xml.Linq;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Nengajou.Models.DataBases;

namespace Galdelin.Nengajou.ObserverPattern.Subjects
{
    /// <summary>
    /// 個人情報受取りを担う、Subject クラスです。
    /// </summary>
    public class GetOtherPersonalInfoSubject : Subject
    {

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public GetOtherPersonalInfoSubject()
        {
        }

        /// <summary>
        /// 事前チェック用の真偽値プロパティです。
        /// true:動かしてOK false:だめ
        /// </summary>
        public bool enableParam = true;

        /// <summary>
        /// 受け持つ作業情報を実行し、取得したデータを models に格納します。
        /// </summary>
        public void doMyRole()
        {
            try
            {
                // グループ情報のロード
                XDocument groupInfo = XDocument.Load(FilePathDataBase.getGroupFilePath());
                // 個人情報のロード
                XDocument personInfo = XDocument.Load(FilePathDataBase.getOtherPersonalFilePath());

                // グループ情報と個人情報を結合したLinqを作る
                var personalWithGroup =
                    from p in personInfo.Descendants(PersonalInfoTable.DataTableName)
                    join g in groupInfo.Descendants(GroupInfoTable.DataTableName)
                        on (string)p.Element(PersonalInfoTable.GroupKey) equals ((string)g.Element(GroupInfoTable.Id))
                    select new
                    {
                        // Inner join: a person is dropped when its group key matches no group ID,
                        // or when it lacks the key element, since Join skips null keys. If group
                        // IDs repeat, the person appears once per match. Only the join keys
                        // tolerate missing elements; any other absent element is null here and
                        // throws at .Value below.
                        personId = p.Element(PersonalInfoTable.Id)
                       ,personEnable = p.Element(PersonalInfoTable.Enable)
                       ,personPrim1 = p.Element(PersonalInfoTable.PNoPre1)
                       ,personPrim2 = p.Element(PersonalInfoTable.PNoPre2)
                       ,personPrim3 = p.Element(PersonalInfoTable.PNoPre3)
                       ,personSeco1 = p.Element(PersonalInfoTable.PNoPost1)
                       ,personSeco2 = p.Element(PersonalInfoTable.PNoPost2)
                       ,personSeco3 = p.Element(PersonalInfoTable.PNoPost3)
                       ,personSeco4 = p.Element(PersonalInfoTable.PNoPost4)
                       ,personAddress1 = p.Element(PersonalInfoTable.Address1)
                       ,personAddress2 = p.Element(PersonalInfoTable.Address2)
                       ,personAddress3 = p.Element(PersonalInfoTable.Address3)
                       ,personName1 = p.Element(PersonalInfoTable.Name1)
                       ,personName2 = p.Element(PersonalInfoTable.Name2)
                       ,personName3 = p.Element(PersonalInfoTable.Name3)
                       ,personName4 = p.Element(PersonalInfoTable.Name4)
                       ,personNPF1 = p.Element(PersonalInfoTable.NPF1)
                       ,personNPF2 = p.Element(PersonalInfoTable.NPF2)
                       ,personNPF3 = p.Element(PersonalInfoTable.NPF3)
                       ,personNPF4 = p.Element(PersonalInfoTable.NPF4)
                       ,groupId = p.Element(PersonalInfoTable.GroupKey)
                       ,groupName = g.Element(GroupInfoTable.Name)
                       ,senderId = p.Element(PersonalInfoTable.SenderKey)
                       ,reseiverLayoutId = p.Element(PersonalInfoTable.ReseiverLayoutKey)
                    };

                // コンテントをうめこみたいだけ，リストにのっけるのだが・・・
                ContentModelList list = new ContentModelList();
                OtherPersonalInfoContentModel model;
                foreach (var info in personalWithGroup)
                {
                    model = new OtherPersonalInfoContentModel();
                    model.Id = info.personId.Value;
                    // Boolean.Parse accepts only "true" or "false", ignoring case and surrounding
                    // whitespace; anything else throws FormatException and aborts the whole load.
                    model.Enable = Boolean.Parse(info.personEnable.Value);
                    model.PNoPre1 = info.personPrim1.Value;
                    model.PNoPre2 = info.personPrim2.Value;
                    model.PNoPre3 = info.personPrim3.Value;
                    model.PNoPost1 = info.personSeco1.Value;
                    model.PNoPost2 = info.personSeco2.Value;
                    model.PNoPost3 = info.personSeco3.Value;
                    model.PNoPost4 = info.personSeco4.Value;
                    // This is the person's own GroupKey element, which the join guarantees equals
                    // the matched group's ID.
                    model.GroupKey = info.groupId.Value;
                    model.GroupName = info.groupName.Value;
                    model.Address1 = info.personAddress1.Value;
                    model.Address2 = info.personAddress2.Value;
                    model.Address3 = info.personAddress3.Value;
                    model.Name1 = info.personName1.Value;
                    model.Name2 = info.personName2.Value;
                    model.Name3 = info.personName3.Value;
                    model.Name4 = info.personName4.Value;
                    model.NPF1 = info.personNPF1.Value;
                    model.NPF2 = info.personNPF2.Value;
                    model.NPF3 = info.personNPF3.Value;
                    model.NPF4 = info.personNPF4.Value;
                    model.SenderKey = info.senderId.Value;
                    model.ReseiverLayoutKey = info.reseiverLayoutId.Value;

                    list.addContentModel(model);
                }
                // Reached only when every person converted cleanly; one bad record leaves no list
                // at all rather than a partial one.
                this.models.Add("infoList", list);

                // メモリ解放(手動)
                personInfo = null;
                groupInfo = null;
            }
            catch (Exception ex)
            {
                // Errors are only printed and execution falls through to notify, so observers are
                // notified whether or not "infoList" was stored.
                System.Console.WriteLine(ex.ToString());
            }

            // 観察者に通知（終わったよ）
            this.notify(this);
        }
    }
}
