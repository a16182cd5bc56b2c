/*
 * Code-behind for the primary menu. Each click handler first passes the clicked MenuItem to
 * setMenuItemsBackgroundBrush on the PrimaryMenuViewModel held in DataContext, then calls that
 * view model's method for the matching menu. If DataContext is not a PrimaryMenuViewModel, as
 * returns null and the handler throws NullReferenceException.
 */
using System.Windows.Controls;
using Galdelin.Nengajou.ViewModels;
using System.Windows;

namespace Galdelin.Nengajou.Views
{
  public partial class PrimaryMenuView : UserControl
  {
    /// <summary>
    /// InitializeComponent loads the XAML and connects its named elements and event handlers, so no
    /// control is usable before it runs.
    /// </summary>
    public PrimaryMenuView()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// A sender that is not a MenuItem reaches setMenuItemsBackgroundBrush as null.
    /// </summary>
    private void itemMyPersonalInfo_Click( object sender, RoutedEventArgs e )
    {
      ( this.DataContext as PrimaryMenuViewModel ).setMenuItemsBackgroundBrush( sender as System.Windows.Controls.MenuItem );
      ( this.DataContext as PrimaryMenuViewModel ).onMyPersonalInfoMenuClicked();
    }

    private void itemOtherPersonalInfo_Click( object sender, RoutedEventArgs e )
    {
      ( this.DataContext as PrimaryMenuViewModel ).setMenuItemsBackgroundBrush( sender as System.Windows.Controls.MenuItem );
      ( this.DataContext as PrimaryMenuViewModel ).onOtherPersonalMenuClicked();
    }

    private void itemYearInfo_Click( object sender, RoutedEventArgs e )
    {
      ( this.DataContext as PrimaryMenuViewModel ).setMenuItemsBackgroundBrush( sender as System.Windows.Controls.MenuItem );
      ( this.DataContext as PrimaryMenuViewModel ).onYearMenuClicked();
    }

    private void itemGroupInfo_Click( object sender, RoutedEventArgs e )
    {
      ( this.DataContext as PrimaryMenuViewModel ).setMenuItemsBackgroundBrush( sender as System.Windows.Controls.MenuItem );
      ( this.DataContext as PrimaryMenuViewModel ).onGroupMenuClicked();
    }

    private void itemFontFamilyInfo_Click( object sender, RoutedEventArgs e )
    {
      ( this.DataContext as PrimaryMenuViewModel ).setMenuItemsBackgroundBrush( sender as System.Windows.Controls.MenuItem );
      ( this.DataContext as PrimaryMenuViewModel ).onFontFamilyMenuClicked();
    }
  }
}
