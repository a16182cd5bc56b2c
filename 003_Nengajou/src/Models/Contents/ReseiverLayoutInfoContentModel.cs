/*
 * Holds the editing state of a receiver layout: its id and name, the selected label, a dictionary
 * of canvas labels keyed by string, and one on/off flag for each receiver and sender field. The
 * string and flag properties raise change notifications named after themselves, so bound views
 * refresh on each set. The dictionary field stays null until initContents runs, so that call has
 * to come before LabelDictionary is read.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Controls;


using Galdelin.Framework.Models;
using Galdelin.Framework.Utils;

namespace Galdelin.Nengajou.Models.Contents
{
    public class ReseiverLayoutInfoContentModel : CommandBindableModel, IContentModel
    {
        string Id_;
        string LayoutName_;
        string SelectedLabelName_;

        /// <summary>
        /// Receiver flags: one for the postal number, three address lines, four name lines and four
        /// name suffixes; all start false as bool defaults.
        /// </summary>
        bool ReseiverPNo_;
        bool ReseiverAddress1_;
        bool ReseiverAddress2_;
        bool ReseiverAddress3_;
        bool ReseiverName1_;
        bool ReseiverName2_;
        bool ReseiverName3_;
        bool ReseiverName4_;
        bool ReseiverNamePostFix1_;
        bool ReseiverNamePostFix2_;
        bool ReseiverNamePostFix3_;
        bool ReseiverNamePostFix4_;

        /// <summary>
        /// Sender flags follow the receiver pattern, without suffix flags but with a telephone
        /// flag.
        /// </summary>
        bool SenderPNo_;
        bool SenderAddress1_;
        bool SenderAddress2_;
        bool SenderAddress3_;
        bool SenderName1_;
        bool SenderName2_;
        bool SenderName3_;
        bool SenderName4_;
        bool SenderTel_;

        Dictionary<string, Label> LabelDictionary_;
        /// <summary>
        /// Typed as Control, wider than the Label values in LabelDictionary, so any control can be
        /// stored as the selection.
        /// </summary>
        Control SelectedLabel_;

        /// <summary>
        /// Resets id and layout name to empty strings and replaces LabelDictionary with a new empty
        /// dictionary, dropping any labels held before; SelectedLabelName, SelectedLabel and every
        /// flag keep their current values.
        /// </summary>
        public void initContents()
        {
            this.Id = "";
            this.LayoutName = "";

            this.LabelDictionary = new Dictionary<string, Label>();
        }
        public string Id
        {
            get { return Id_; }
            set { Id_ = value; OnPropertyChanged("Id"); }
        }

        public string LayoutName
        {
            get { return LayoutName_; }
            set { LayoutName_ = value; OnPropertyChanged("LayoutName"); }
        }

        /// <summary>
        /// SelectedLabelName and SelectedLabel are stored separately; setting one does not update
        /// the other.
        /// </summary>
        public string SelectedLabelName
        {
            get { return SelectedLabelName_; }
            set { SelectedLabelName_ = value; OnPropertyChanged("SelectedLabelName"); }
        }

        /// <summary>
        /// Unlike the other properties, setting LabelDictionary or SelectedLabel raises no change
        /// notification, so a view bound to either does not refresh when it is replaced.
        /// </summary>
        public Dictionary<string, Label> LabelDictionary { get => LabelDictionary_; set => LabelDictionary_ = value; }
        public Control SelectedLabel { get => SelectedLabel_; set => SelectedLabel_ = value; }

        /// <summary>
        /// Each flag setter stores the value, then raises a notification whose string must match
        /// the property name exactly; if it differs, bound views no longer update for that flag.
        /// </summary>
        public bool ReseiverPNo
        {
            get { return ReseiverPNo_; }
            set { ReseiverPNo_ = value; OnPropertyChanged("ReseiverPNo"); }
        }

        public bool ReseiverAddress1
        {
            get { return ReseiverAddress1_; }
            set { ReseiverAddress1_ = value; OnPropertyChanged("ReseiverAddress1"); }
        }

        public bool ReseiverAddress2
        {
            get { return ReseiverAddress2_; }
            set { ReseiverAddress2_ = value; OnPropertyChanged("ReseiverAddress2"); }
        }

        public bool ReseiverAddress3
        {
            get { return ReseiverAddress3_; }
            set { ReseiverAddress3_ = value; OnPropertyChanged("ReseiverAddress3"); }
        }

        public bool ReseiverName1
        {
            get { return ReseiverName1_; }
            set { ReseiverName1_ = value; OnPropertyChanged("ReseiverName1"); }
        }

        public bool ReseiverName2
        {
            get { return ReseiverName2_; }
            set { ReseiverName2_ = value; OnPropertyChanged("ReseiverName2"); }
        }

        public bool ReseiverName3
        {
            get { return ReseiverName3_; }
            set { ReseiverName3_ = value; OnPropertyChanged("ReseiverName3"); }
        }

        public bool ReseiverName4
        {
            get { return ReseiverName4_; }
            set { ReseiverName4_ = value; OnPropertyChanged("ReseiverName4"); }
        }

        public bool ReseiverNamePostFix1
        {
            get { return ReseiverNamePostFix1_; }
            set { ReseiverNamePostFix1_ = value; OnPropertyChanged("ReseiverNamePostFix1"); }
        }

        public bool ReseiverNamePostFix2
        {
            get { return ReseiverNamePostFix2_; }
            set { ReseiverNamePostFix2_ = value; OnPropertyChanged("ReseiverNamePostFix2"); }
        }

        public bool ReseiverNamePostFix3
        {
            get { return ReseiverNamePostFix3_; }
            set { ReseiverNamePostFix3_ = value; OnPropertyChanged("ReseiverNamePostFix3"); }
        }

        public bool ReseiverNamePostFix4
        {
            get { return ReseiverNamePostFix4_; }
            set { ReseiverNamePostFix4_ = value; OnPropertyChanged("ReseiverNamePostFix4"); }
        }

        public bool SenderPNo
        {
            get { return SenderPNo_; }
            set { SenderPNo_ = value; OnPropertyChanged("SenderPNo"); }
        }

        public bool SenderAddress1
        {
            get { return SenderAddress1_; }
            set { SenderAddress1_ = value; OnPropertyChanged("SenderAddress1"); }
        }

        public bool SenderAddress2
        {
            get { return SenderAddress2_; }
            set { SenderAddress2_ = value; OnPropertyChanged("SenderAddress2"); }
        }

        public bool SenderAddress3
        {
            get { return SenderAddress3_; }
            set { SenderAddress3_ = value; OnPropertyChanged("SenderAddress3"); }
        }

        public bool SenderName1
        {
            get { return SenderName1_; }
            set { SenderName1_ = value; OnPropertyChanged("SenderName1"); }
        }

        public bool SenderName2
        {
            get { return SenderName2_; }
            set { SenderName2_ = value; OnPropertyChanged("SenderName2"); }
        }

        public bool SenderName3
        {
            get { return SenderName3_; }
            set { SenderName3_ = value; OnPropertyChanged("SenderName3"); }
        }

        public bool SenderName4
        {
            get { return SenderName4_; }
            set { SenderName4_ = value; OnPropertyChanged("SenderName4"); }
        }

        public bool SenderTel
        {
            get { return SenderTel_; }
            set { SenderTel_ = value; OnPropertyChanged("SenderTel"); }
        }
    }
}
