/*
 * Code-behind for the group input control. The constructor only loads the XAML layout and sets no
 * DataContext, so bound data must come from whoever hosts the control.
 */
using System.Windows;
using System.Windows.Controls;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Framework.Models;
using Galdelin.Framework;
using Galdelin.Nengajou.ViewModels;
using Galdelin.Nengajou.Models.DataBases;

namespace Galdelin.Nengajou.Views
{
    /// <summary>
    /// GroupInputView.xaml の相互作用ロジック
    /// </summary>
    public partial class GroupInputView : UserControl
    {

        public GroupInputView()
        {
            InitializeComponent();
        }
    }
}
