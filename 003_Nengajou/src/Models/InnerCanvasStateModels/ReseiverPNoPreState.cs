/*
 * Places the three receiver postal-number labels on a canvas by name and styles each as a small
 * light-blue-bordered box.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Galdelin.Nengajou.Models.InnerCanvasStateModels
{
    public class ReseiverPNoPreState : ILabelState
    {
        public void setLabelState(Label label)
        {
            // Boxes sit 27 units apart at top 52: lefts 175, 202 and 229. Any other name keeps its
            // position but still gets the size, font and border.
            if ("LBL_R_PRIM1".Equals(label.Name))
            {
                Canvas.SetLeft(label, 175);
                Canvas.SetTop(label, 52);
            }
            else if ("LBL_R_PRIM2".Equals(label.Name))
            {
                Canvas.SetLeft(label, 202);
                Canvas.SetTop(label, 52);
            }
            else if ("LBL_R_PRIM3".Equals(label.Name))
            {
                Canvas.SetLeft(label, 229);
                Canvas.SetTop(label, 52);
            }

            label.Width = 20;
            label.Height = 24;
            label.FontSize=10;
            label.BorderThickness = new Thickness(1, 1, 1, 1);
            label.BorderBrush = Brushes.LightBlue;
        }
    }
}
