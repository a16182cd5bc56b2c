/*
 * Extends the WPF Label with a bindable string property, HText.
 */
using System.Windows;
using System.Windows.Controls;

namespace Galdelin.Controls.CustomizeControls
{
    public class HLabel : Label
    {
        /// <summary>
        /// Registered without metadata, so HText defaults to null and has no change callback.
        /// </summary>
        public static readonly DependencyProperty HTextProperty =
            DependencyProperty.Register("HText", typeof(string), typeof(HLabel));

        public string HText
        {
            get { return (string)GetValue(HTextProperty); }
            set { SetValue(HTextProperty, value); }
        }
    }
}
