/*
 * Holds one person's personal and postal details as string properties, plus an Id, an in-use flag,
 * and a group key and name. Every setter stores the value and then calls OnPropertyChanged with
 * the property's name, so bound views see each change. Fields start at C# defaults (null strings,
 * false for Enable). Callers run initModel to set Id and GroupKey to empty and Enable to true. The
 * remaining properties stay null until they are assigned.
 */
using Galdelin.Framework.Models;
using Galdelin.Nengajou.Commands;
using Galdelin.Nengajou.Models.DataBases;

namespace Galdelin.Nengajou.Models.Contents
{
    /// <summary>
    /// 自身の郵便・個人情報を管理するモデル
    /// </summary>
    public class MyPersonalInfoContentModel : CommandBindableModel, IContentModel
    {
        /**
         * 【外部I/F】
         * なし
         * 【概要】
         *  Id、Enable、GroupKeyを初期値に設定する。
         * 【補足】
         * なし
         */
        public void initModel()
        {
            // These assignments go through the property setters, so each one raises its own change
            // notification. Assignment order is the order of those notifications.
            Id = "";
            Enable = true;
            GroupKey = "";
        }


        /**
         * ※Idは各エントリを特定する一意な値
         * ※初期値はinitModelで設定
         */
        private string Id_;
        /// <summary>
        /// The setter stores the value, then notifies. There is no equality check, so assigning the
        /// same value notifies again. The name string must match the property name exactly or
        /// bindings will not refresh.
        /// </summary>
        public string Id { get { return Id_; } set { Id_ = value; OnPropertyChanged("Id"); } }

        /**
         * ※Enableは、エントリを使用中かどうかを判定するフラグ。
         * ※初期値はinitModelで設定
         */
        private bool Enable_;   
        public bool Enable { get { return Enable_; } set { Enable_ = value; OnPropertyChanged("Enable"); } }

        /**
         * ※GroupKeyは、関連付けられているグループのキー。
         * ※初期値はinitModelで設定
         */
        private string GroupKey_;
        public string GroupKey { get { return GroupKey_; } set { GroupKey_ = value; OnPropertyChanged("GroupKey"); } }

        /// <summary>
        /// initModel does not reset GroupName, so it stays null on a new model until set.
        /// </summary>
        private string GroupName_;
        public string GroupName { get { return GroupName_; } set { GroupName_ = value; OnPropertyChanged("GroupName"); } }
        
        /// <summary>
        /// The code is kept as seven separate string properties: three Pre parts and four Post
        /// parts. Nothing in this class joins, pads or checks them.
        /// </summary>
        private string PNoPre1_;
        public string PNoPre1 { get { return PNoPre1_; } set { PNoPre1_ = value; OnPropertyChanged("PNoPre1"); } }

        private string PNoPre2_;
        public string PNoPre2 { get { return PNoPre2_; } set { PNoPre2_ = value; OnPropertyChanged("PNoPre2"); } }

        private string PNoPre3_;
        public string PNoPre3 { get { return PNoPre3_; } set { PNoPre3_ = value; OnPropertyChanged("PNoPre3"); } }

        private string PNoPost1_;
        public string PNoPost1 { get { return PNoPost1_; } set { PNoPost1_ = value; OnPropertyChanged("PNoPost1"); } }

        private string PNoPost2_;
        public string PNoPost2 { get { return PNoPost2_; } set { PNoPost2_ = value; OnPropertyChanged("PNoPost2"); } }

        private string PNoPost3_;
        public string PNoPost3 { get { return PNoPost3_; } set { PNoPost3_ = value; OnPropertyChanged("PNoPost3"); } }

        private string PNoPost4_;
        public string PNoPost4 { get { return PNoPost4_; } set { PNoPost4_ = value; OnPropertyChanged("PNoPost4"); } }

        /// <summary>
        /// Name1 to Name4 and Address1 to Address3 are separate strings with no length or content
        /// check. Empty and null are both accepted.
        /// </summary>
        private string Name1_;
        public string Name1 { get { return Name1_; } set { Name1_ = value; OnPropertyChanged("Name1"); } }

        private string Name2_;
        public string Name2 { get { return Name2_; } set { Name2_ = value; OnPropertyChanged("Name2"); } }

        private string Name3_;
        public string Name3 { get { return Name3_; } set { Name3_ = value; OnPropertyChanged("Name3"); } }

        private string Name4_;
        public string Name4 { get { return Name4_; } set { Name4_ = value; OnPropertyChanged("Name4"); } }

        private string Address1_;
        public string Address1 { get { return Address1_; } set { Address1_ = value; OnPropertyChanged("Address1"); } }

        private string Address2_;
        public string Address2 { get { return Address2_; } set { Address2_ = value; OnPropertyChanged("Address2"); } }

        private string Address3_;
        public string Address3 { get { return Address3_; } set { Address3_ = value; OnPropertyChanged("Address3"); } }

        /// <summary>
        /// Tel is stored as entered, as a string, with no format check.
        /// </summary>
        private string Tel_;
        public string Tel { get { return Tel_; } set { Tel_ = value; OnPropertyChanged("Tel"); } }
    }
}
