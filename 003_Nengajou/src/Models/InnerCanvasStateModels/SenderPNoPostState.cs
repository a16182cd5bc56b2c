/*
 * Places the labels named LBL_S_SECO1 to LBL_S_SECO4 side by side on the canvas, then gives every
 * label passed in the same size, font size and border.
 */
using System.Windows;
using System.Windows.Controls;

namespace Galdelin.Nengajou.Models.InnerCanvasStateModels {
    public class SenderPNoPostState : ILabelState {

        public void setLabelState(Label label) {

            // Each name moves 16 units further right on the same top of 486: 71, 87, 103, 119. A
            // label with any other name keeps its position but still gets the styling below.
            if (label.Name.Equals("LBL_S_SECO1")) {
                Canvas.SetLeft(label, 71);
                Canvas.SetTop(label, 486);
            }
            else if (label.Name.Equals("LBL_S_SECO2")) {
                Canvas.SetLeft(label, 87);
                Canvas.SetTop(label, 486);
            }
            else if (label.Name.Equals("LBL_S_SECO3")) {
                Canvas.SetLeft(label, 103);
                Canvas.SetTop(label, 486);
            }
            else if (label.Name.Equals("LBL_S_SECO4")) {
                Canvas.SetLeft(label, 119);
                Canvas.SetTop(label, 486);
            }

			label.Width=20;
            label.Height=24;
            label.FontSize=8;
            label.BorderThickness = new Thickness(1, 1, 1, 1);
            label.BorderBrush = System.Windows.Media.Brushes.Bisque;
        }

    }
}
