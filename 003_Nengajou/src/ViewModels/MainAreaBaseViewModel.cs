/*
 * Clears or appends children of stackPanel1 in the main area view, reached by casting the
 * inherited View, which must be a MainAreaBaseView.
 */
using System.Windows;
using System.Windows.Controls;

using Galdelin.Framework.ViewModels;

namespace Galdelin.Nengajou.ViewModels
{
    public class MainAreaBaseViewModel : AViewModel
    {
        public void clearStackPanelItems()
        {
            (View as Views.MainAreaBaseView).stackPanel1.Children.Clear();
        }

        public void addStackPanelItem(UIElement view)
        {
            (View as Views.MainAreaBaseView).stackPanel1.Children.Add(view);
        }

        public MainAreaBaseViewModel() { }
    }
}
