/*
 * Sizes a sender name label as a tall narrow 22 by 150 box with a bisque border, thicker at the
 * bottom; position and font are left unchanged.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Galdelin.Nengajou.Models.InnerCanvasStateModels
{
    public class SenderNameState : ILabelState
    {
        public void setLabelState(Label label)
        {
            label.Width = 22;
            label.Height = 150;
            label.BorderThickness = new Thickness(1, 1, 1, 4);
            label.BorderBrush = Brushes.Bisque;
        }
    }
}
