/*
 * Gives a label a fixed 32 by 200 size and a light blue border, one unit on left, top and right
 * and four at the bottom.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Galdelin.Nengajou.Models.InnerCanvasStateModels
{
    public class ReseiverNameState : ILabelState
    {
        public void setLabelState(Label label)
        {
            label.Width = 32.0;
            label.Height = 200.0;
            label.BorderThickness = new Thickness(1, 1, 1, 4);
            label.BorderBrush = Brushes.LightBlue;
        }
    }
}
