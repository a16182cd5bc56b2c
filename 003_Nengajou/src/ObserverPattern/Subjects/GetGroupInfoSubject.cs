/*
 * Loads group records from the XML file at FilePathDataBase.getGroupFilePath() and turns each
 * group element's ID, enable flag and name into a GroupInfoContentModel. It stores the list in
 * models under "infoList", then notifies observers, even after a failure.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Nengajou.Models.DataBases;

namespace Galdelin.Nengajou.ObserverPattern.Subjects
{
    /// <summary>
    /// グループ情報受取りを担う、Subject クラスです。
    /// </summary>
    public class GetGroupInfoSubject : Subject
    {

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public GetGroupInfoSubject()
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
            // A failure at any step skips adding "infoList", so observers notified below must not
            // assume the key exists.
            try
            {
                // グループ情報のロード
                XDocument groupInfo = XDocument.Load(FilePathDataBase.getGroupFilePath());

                var group =
                    from g in groupInfo.Descendants(GroupInfoTable.DataTableName)
                    select new
                    {
                        // Element yields null for a missing child, and reading .Value later then
                        // throws, dropping the whole list.
                        groupId = g.Element(GroupInfoTable.Id),
                        groupEnable = g.Element(GroupInfoTable.Enable),
                        groupName = g.Element(GroupInfoTable.Name),
                    };

                // コンテントをうめこみたいだけ，リストにのっけるのだが・・・
                ContentModelList list = new ContentModelList();
                GroupInfoContentModel model;
                foreach (var info in group)
                {
                    model = new GroupInfoContentModel();
                    model.Id = info.groupId.Value;
                    // Boolean.Parse accepts only "true" or "false" in any letter case; other text
                    // throws FormatException.
                    model.Enable = Boolean.Parse(info.groupEnable.Value);
                    model.Name = info.groupName.Value;

                    list.addContentModel(model);
                }
                this.models.Add("infoList", list);

                // メモリ解放(手動)
                groupInfo = null;
            }
            catch (Exception ex)
            {
                // The exception is only written to the console and is not rethrown.
                Console.WriteLine(ex.ToString());
            }

            // 観察者に通知（終わったよ）
            this.notify(this);
        }
    }
}
