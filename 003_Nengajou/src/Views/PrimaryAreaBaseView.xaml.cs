/*
 * Code-behind for a user control that loads its XAML and exposes a PrimaryInfoView dependency
 * property.
 */
using System.Windows;
using System.Windows.Controls;

namespace Galdelin.Nengajou.Views
{
    /// <summary>
    /// PrimaryAreaBase の相互作用ロジック
    /// </summary>
    public partial class PrimaryAreaBaseView : UserControl
    {
        /// <summary>
        /// The property holds a UIElement and is registered without metadata, so it defaults to
        /// null and has no change callback.
        /// </summary>
        public static readonly DependencyProperty PrimaryInfoViewProperty =
            DependencyProperty.Register("PrimaryInfoView", typeof(UIElement), typeof(PrimaryAreaBaseView));

        public PrimaryAreaBaseView()
        {
            this.InitializeComponent();
        }
    }
}
