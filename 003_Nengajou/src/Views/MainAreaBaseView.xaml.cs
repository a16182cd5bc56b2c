/*
 * Code-behind for a user control whose constructor only calls InitializeComponent, which builds
 * the elements declared in its XAML; it holds no other logic.
 */
using System.Windows;
using System.Windows.Controls;
using Galdelin.Framework.Models;
using Galdelin.Nengajou.Commands;
using Galdelin.Nengajou.ObserverPattern.Subjects;

namespace Galdelin.Nengajou.Views
{
    /// <summary>
    /// MainAreaBaseView.xaml の相互作用ロジック
    /// </summary>
    public partial class MainAreaBaseView : UserControl
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public MainAreaBaseView()
        {
            InitializeComponent();
        }
    }
}
