/*
 * Places and styles the four LBL_R_SECO labels on a canvas as a row of equal boxes, choosing each
 * box position by the label's Name.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Galdelin.Nengajou.Models.InnerCanvasStateModels {
    public class ReseiverPNoPostState : ILabelState {
        public void setLabelState(Label label) {
            // Left positions step by 26 (263, 289, 315, 341), all at top 52; with width 20 this
            // leaves a 6-pixel gap between boxes.
            if (label.Name.Equals("LBL_R_SECO1")) {
                Canvas.SetLeft(label, 263);
                Canvas.SetTop(label, 52);
            } else if (label.Name.Equals("LBL_R_SECO2")) {
                Canvas.SetLeft(label, 289);
                Canvas.SetTop(label, 52);
            } else if (label.Name.Equals("LBL_R_SECO3")) {
                Canvas.SetLeft(label, 315);
                Canvas.SetTop(label, 52);
            } else if (label.Name.Equals("LBL_R_SECO4")) {
                Canvas.SetLeft(label, 341);
                Canvas.SetTop(label, 52);
            }
            // Runs for every label, so a label with any other name keeps its canvas position but
            // still gets this size, font and border.
            label.Width = 20;
            label.Height = 24;
            label.FontSize = 10;
            label.BorderThickness = new Thickness(1, 1, 1, 1);
            label.BorderBrush = Brushes.LightBlue;
        }
    }
}
