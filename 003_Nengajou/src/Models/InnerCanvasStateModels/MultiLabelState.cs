/*
 * Gives a WPF Label a fixed multi-selection look: 100 by 50 in size and a Bisque border. The
 * border is 1 on the left and top and 4 on the right and bottom.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;

namespace Galdelin.Nengajou.Models.InnerCanvasStateModels
{
    public class MultiLabelState : ILabelState
    {
        public void setLabelState(Label label)
        {
            //複数選択状態の場合、ラベルのサイズと枠線を変更する。
            label.Width = 100;
            label.Height = 50;
            label.BorderThickness = new Thickness(1, 1, 4, 4);
            label.BorderBrush = Brushes.Bisque;
        }
    }
}
