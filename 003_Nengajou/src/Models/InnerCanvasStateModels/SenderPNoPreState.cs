/*
 * Places the labels named LBL_S_PRIM1, LBL_S_PRIM2 and LBL_S_PRIM3 in one row at canvas top 486,
 * 16 units apart (left 22, 38 and 54). It gives every label it is handed the same small boxed
 * style.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Galdelin.Nengajou.Models.InnerCanvasStateModels
{
    public class SenderPNoPreState : ILabelState
    {
        public void setLabelState(Label label)
        {
            if(label.Name.Equals("LBL_S_PRIM1"))
            {
                Canvas.SetLeft(label, 22);
                Canvas.SetTop(label, 486);
            }
            else if (label.Name.Equals("LBL_S_PRIM2"))
            {
                Canvas.SetLeft(label, 38);
                Canvas.SetTop(label, 486);
            }
            else if (label.Name.Equals("LBL_S_PRIM3"))
            {
                Canvas.SetLeft(label, 54);
                Canvas.SetTop(label, 486);
            }
            // This styling runs for any label, and a label matching none of the names keeps its
            // current canvas position.
            label.Width = 20;
            label.Height = 24;
            label.FontSize = 8;
            label.BorderThickness = new Thickness(1, 1, 1, 1);       // (left, top, right, bottom)
            label.BorderBrush = Brushes.Bisque;
        }
    }
}
