/*
 * Gives a label the fixed size and light blue border used for the receiver name postfix on the
 * inner canvas; it only sets properties and keeps no state.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using Galdelin.Nengajou.Models.Contents;

namespace Galdelin.Nengajou.Models.InnerCanvasStateModels
{
    /// <summary>
    /// 受信人様ラベル状態を表すクラスです。
    /// </summary>
    public class ReseiverNamePostFixState : ILabelState
    {
        /// <summary>
        /// ラベルの表示状態を設定します。
        /// </summary>
        /// <param name="label"></param>
        public void setLabelState(Label label)
        {
            label.Width = 32;
            label.Height = 80;
            // The bottom border is four times as thick as the other three sides, so the label
            // reads as underlined.
            label.BorderThickness = new Thickness(1, 1, 1, 4);
            label.BorderBrush = Brushes.LightBlue;
        }
    }
}
