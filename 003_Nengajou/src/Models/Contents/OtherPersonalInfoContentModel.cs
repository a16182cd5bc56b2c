/*
 * A bindable record for one recipient entry: group key and name, postal code parts, three address
 * lines, four name lines, four NPF lines, a phone number, a sender key and a layout key with its
 * name. Every setter stores the value in its backing field and then calls OnPropertyChanged with
 * the property's own name, so a bound view refreshes after each assignment, even when the new
 * value equals the old one. initModel resets only some of these fields, so the object can be
 * reused for a new entry without clearing its text fields.
 */
using System;
using System.Windows.Controls;
using Galdelin.Framework.Models;

namespace Galdelin.Nengajou.Models.Contents {
    public class OtherPersonalInfoContentModel : CommandBindableModel, IContentModel {

        private String Id_;
        /// <summary>
        /// Sets Id, GroupKey, SenderKey and ReseiverLayoutKey to empty strings and Enable to true.
        /// Each assignment goes through its setter, so five change notifications fire in that
        /// order. GroupName, ReseiverLayoutName, the postal, address, name, NPF and Tel fields keep
        /// their current values, which are null on a fresh instance.
        /// </summary>
        public void initModel() {
            Id = "";
            Enable = true;
            GroupKey = "";
            SenderKey = "";
            ReseiverLayoutKey = "";
        }

        public String Id {
            get { return  Id_;    }
            set { Id_ = value;
                OnPropertyChanged("Id");    }
        }

        /// <summary>
        /// Holds false until initModel or a caller sets it.
        /// </summary>
        private Boolean Enable_;
        public Boolean Enable {
            get { return  Enable_;    }
            set { Enable_ = value;
                OnPropertyChanged("Enable");    }
        }
        private String GroupKey_;
        public String GroupKey {
            get { return  GroupKey_;    }
            set { GroupKey_ = value;
                OnPropertyChanged("GroupKey");    }
        }
        /// <summary>
        /// initModel does not touch this, so it can still hold a name after GroupKey has been
        /// emptied.
        /// </summary>
        private String GroupName_;
        public String GroupName {
            get { return  GroupName_;    }
            set { GroupName_ = value;
                OnPropertyChanged("GroupName");    }
        }

        /* 送り先 住所 */
        private String PNoPre1_;
        /// <summary>
        /// The three PNoPre parts are separate strings. Nothing checks their length or content, and
        /// nothing joins them together.
        /// </summary>
        private String PNoPre2_;
        private String PNoPre3_;
        public String PNoPre1 {
            get { return PNoPre1_; }
            set
            {
                PNoPre1_ = value;
                OnPropertyChanged("PNoPre1");
            }
        }
        public String PNoPre2 {
            get { return PNoPre2_; }
            set
            {
                PNoPre2_ = value;
                OnPropertyChanged("PNoPre2");
            }
        }
        public String PNoPre3 {
            get { return PNoPre3_; }
            set
            {
                PNoPre3_ = value;
                OnPropertyChanged("PNoPre3");
            }
        }
        /// <summary>
        /// Four PNoPost parts, stored separately like the PNoPre parts and likewise unchecked.
        /// </summary>
        private String PNoPost1_;
        private String PNoPost2_;
        private String PNoPost3_;
        private String PNoPost4_;
        public String PNoPost1 {
            get { return PNoPost1_; }
            set
            {
                PNoPost1_ = value;
                OnPropertyChanged("PNoPost1");
            }
        }
        public String PNoPost2 {
            get { return PNoPost2_; }
            set
            {
                PNoPost2_ = value;
                OnPropertyChanged("PNoPost2");
            }
        }
        public String PNoPost3 {
            get { return PNoPost3_; }
            set
            {
                PNoPost3_ = value;
                OnPropertyChanged("PNoPost3");
            }
        }
        public String PNoPost4 {
            get { return PNoPost4_; }
            set
            {
                PNoPost4_ = value;
                OnPropertyChanged("PNoPost4");
            }
        }
        /// <summary>
        /// Three free-text address lines. Each has its own notification, so a view can bind them
        /// one by one.
        /// </summary>
        private String Address1_;
        public String Address1 {
            get { return Address1_; }
            set
            {
                Address1_ = value;
                OnPropertyChanged("Address1");
            }
        }
        private String Address2_;
        public String Address2 {
            get { return Address2_; }
            set
            {
                Address2_ = value;
                OnPropertyChanged("Address2");
            }
        }
        private String Address3_;
        public String Address3 {
            get { return Address3_; }
            set
            {
                Address3_ = value;
                OnPropertyChanged("Address3");
            }
        }

        /* 送られ先 名義 */
        private String Name1_;
        /// <summary>
        /// Four name lines, each with its own backing field and change notification.
        /// </summary>
        private String Name2_;
        private String Name3_;
        private String Name4_;
        public String Name1 {
            get { return Name1_; }
            set
            {
                Name1_ = value;
                OnPropertyChanged("Name1");
            }
        }
        public String Name2 {
            get { return Name2_; }
            set
            {
                Name2_ = value;
                OnPropertyChanged("Name2");
            }
        }
        public String Name3 {
            get { return Name3_; }
            set
            {
                Name3_ = value;
                OnPropertyChanged("Name3");
            }
        }
        public String Name4 {
            get { return Name4_; }
            set
            {
                Name4_ = value;
                OnPropertyChanged("Name4");
            }
        }
        // 送られ先 肩書き他
        private String NPF1_;
        /// <summary>
        /// Four NPF lines that sit beside the name lines, each with its own notification.
        /// </summary>
        public String NPF1 {
            get { return NPF1_; }
            set
            {
                NPF1_ = value;
                OnPropertyChanged("NPF1");
            }
        }
        private String NPF2_;
        public String NPF2 {
            get { return NPF2_; }
            set
            {
                NPF2_ = value;
                OnPropertyChanged("NPF2");
            }
        }
        private String NPF3_;
        public String NPF3 {
            get { return NPF3_; }
            set
            {
                NPF3_ = value;
                OnPropertyChanged("NPF3");
            }
        }
        private String NPF4_;
        public String NPF4 {
            get { return NPF4_; }
            set
            {
                NPF4_ = value;
                OnPropertyChanged("NPF4");
            }
        }
        /* 電話番号 */
        private String Tel_;
        /// <summary>
        /// The phone number is kept as a string, so leading zeros and separators stay exactly as
        /// they were entered.
        /// </summary>
        public String Tel {
            get { return Tel_; }
            set
            {
                Tel_ = value;
                OnPropertyChanged("Tel");
            }
        }

        private String SenderKey_;
        public String SenderKey {
            get { return SenderKey_; }
            set
            {
                SenderKey_ = value;
                OnPropertyChanged("SenderKey");
            }
        }

        private String ReseiverLayoutKey_;
        public String ReseiverLayoutKey {
            get { return ReseiverLayoutKey_; }
            set
            {
                ReseiverLayoutKey_ = value;
                OnPropertyChanged("ReseiverLayoutKey");
            }
        }

        private String ReseiverLayoutName_;
        /// <summary>
        /// initModel does not reset this, even though it empties ReseiverLayoutKey.
        /// </summary>
        public String ReseiverLayoutName {
            get { return ReseiverLayoutName_; }
            set
            {
                ReseiverLayoutName_ = value;
                OnPropertyChanged("ReseiverLayoutName");
            }
        }

    }
}
