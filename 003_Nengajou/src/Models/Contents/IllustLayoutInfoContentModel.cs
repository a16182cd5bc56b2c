/*
 * Holds one illustration layout record for data binding: an id, year and name, three illustration
 * flags each with a path, and four multi-label flags. Each of these scalar properties stores its
 * value and then calls OnPropertyChanged with its own name, so bound views refresh. It also
 * carries dictionaries of WPF Label and Image controls keyed by string, plus one selected label
 * and one selected image. Those four are plain get/set properties that raise no change notice. A
 * binding to them therefore only sees the value present when it first read them.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using Galdelin.Framework.Models;

namespace Galdelin.Nengajou.Models.Contents
{
    public class IllustLayoutInfoContentModel : CommandBindableModel, IContentModel
    {
        private string Id_;
        private string LayoutYear_;
        private string LayoutName_;
        private Dictionary<string, Label> LabelDictionary_;
        private Dictionary<string, Image> IllustDictionary_;
        private Label SelectedLabel_;
        private Image SelectedIllust_;
        private bool Illust1_;
        private bool Illust2_;
        private bool Illust3_;
        private string Illust1Path_;
        private string Illust2Path_;
        private string Illust3Path_;
        private bool MultiLabel1_;
        private bool MultiLabel2_;
        private bool MultiLabel3_;
        private bool MultiLabel4_;

        public string Id
        {
            get { return Id_; }
            set { Id_ = value; OnPropertyChanged("Id"); }
        }

        public string LayoutYear
        {
            get { return LayoutYear_; }
            set { LayoutYear_ = value; OnPropertyChanged("LayoutYear"); }
        }

        public string LayoutName
        {
            get { return LayoutName_; }
            set { LayoutName_ = value; OnPropertyChanged("LayoutName"); }
        }

        /// <summary>
        /// Assigning a new dictionary here raises no notification, and neither does adding or
        /// removing entries, since Dictionary itself does not report changes.
        /// </summary>
        public Dictionary<string, Label> LabelDictionary { get => LabelDictionary_; set => LabelDictionary_ = value; }
        public Dictionary<string, Image> IllustDictionary { get => IllustDictionary_; set => IllustDictionary_ = value; }
        /// <summary>
        /// SelectedLabel and SelectedIllust are separate references, so nothing ties them to an
        /// entry in either dictionary.
        /// </summary>
        public Label SelectedLabel { get => SelectedLabel_; set => SelectedLabel_ = value; }
        public Image SelectedIllust { get => SelectedIllust_; set => SelectedIllust_ = value; }

        /// <summary>
        /// The string passed to OnPropertyChanged must match the property name exactly, or bindings
        /// to that property never refresh.
        /// </summary>
        public bool Illust1
        {
            get { return Illust1_; }
            set { Illust1_ = value; OnPropertyChanged("Illust1"); }
        }

        public bool Illust2
        {
            get { return Illust2_; }
            set { Illust2_ = value; OnPropertyChanged("Illust2"); }
        }

        public bool Illust3
        {
            get { return Illust3_; }
            set { Illust3_ = value; OnPropertyChanged("Illust3"); }
        }
        public string Illust1Path
        {
            get { return Illust1Path_; }
            set { Illust1Path_ = value; OnPropertyChanged("Illust1Path"); }
        }

        public string Illust2Path
        {
            get { return Illust2Path_; }
            set { Illust2Path_ = value; OnPropertyChanged("Illust2Path"); }
        }

        public string Illust3Path
        {
            get { return Illust3Path_; }
            set { Illust3Path_ = value; OnPropertyChanged("Illust3Path"); }
        }

        public bool MultiLabel1
        {
            get { return MultiLabel1_; }
            set { MultiLabel1_ = value; OnPropertyChanged("MultiLabel1"); }
        }

        public bool MultiLabel2
        {
            get { return MultiLabel2_; }
            set { MultiLabel2_ = value; OnPropertyChanged("MultiLabel2"); }
        }

        public bool MultiLabel3
        {
            get { return MultiLabel3_; }
            set { MultiLabel3_ = value; OnPropertyChanged("MultiLabel3"); }
        }

        public bool MultiLabel4
        {
            get { return MultiLabel4_; }
            set { MultiLabel4_ = value; OnPropertyChanged("MultiLabel4"); }
        }
    }
}
