/*
 * Gives any label it receives a tall, narrow 22 by 200 box with a bisque border that is thicker
 * along the bottom, and leaves its canvas position unchanged.
 */
using System.Windows.Controls;
using System.Windows;

namespace Galdelin.Nengajou.Models.InnerCanvasStateModels {
    public class SenderTelState : ILabelState {

        public void setLabelState(System.Windows.Controls.Label label) {

            label.Width = 22;
            label.Height = 200;
            label.BorderThickness = new Thickness(1, 1, 1, 4);
            label.BorderBrush = System.Windows.Media.Brushes.Bisque;
        }

    }
}
