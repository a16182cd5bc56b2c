using Galdelin.Framework.ViewModels;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Nengajou.Models.DataBases;
using Galdelin.Nengajou.ObserverPattern.Observers;
using Galdelin.Nengajou.ObserverPattern.Subjects;
using Galdelin.Nengajou.Views.Extentions;
using System.Windows;
using System.Windows.Controls;
using Galdelin.Framework.ObserverPattern.Observers;
using Galdelin.Framework.ObserverPattern.Subjects;
using Galdelin.Nengajou.Views.MainContainerViewItems;
using Galdelin.Nengajou.Views.PostViewItems;
using Galdelin.Nengajou.Views.PreviewItems;

namespace Galdelin.Nengajou.Views.PrimaryListViewItems {
    /// <summary>
    /// FontFamilyItemView.xaml の相互作用ロジック
    /// </summary>
    public partial class FontFamilyItemView : UserControl {
        public FontFamilyItemView() {
            InitializeComponent();
        }
    }
}
