/*
 * Code-behind for a font family list item view that adds no behaviour beyond loading its XAML.
 */
using Galdelin.Framework.ViewModels;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Nengajou.Models.DataBases;
using Galdelin.Nengajou.ObserverPattern.Observers;
using Galdelin.Nengajou.ObserverPattern.Subjects;
using System.Windows;
using System.Windows.Controls;
using Galdelin.Framework.ObserverPattern.Observers;
using Galdelin.Framework.ObserverPattern.Subjects;

namespace Galdelin.Nengajou.Views.PrimaryListViewItems {
    /// <summary>
    /// FontFamilyItemView.xaml の相互作用ロジック
    /// </summary>
    public partial class FontFamilyItemView : UserControl {
        /// <summary>
        /// InitializeComponent must run first in the constructor; until it does, the named elements
        /// declared in the XAML are not created.
        /// </summary>
        public FontFamilyItemView() {
            InitializeComponent();
        }
    }
}
