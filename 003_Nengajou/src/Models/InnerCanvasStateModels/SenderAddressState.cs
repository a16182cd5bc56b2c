/*
 * Styles a label as a tall, narrow 22-by-200 box with a Bisque border that is 4 units thick at the
 * bottom and 1 on the other sides.
 */
using Galdelin.Framework.Models;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;

namespace Galdelin.Nengajou.Models.InnerCanvasStateModels
{
  public class SenderAddressState : ILabelState
  {
    public void setLabelState( Label label )
    {
      label.Width  = 22;
      label.Height = 200;
      label.BorderThickness = new Thickness( 1, 1, 1, 4 );
      label.BorderBrush = Brushes.Bisque;
    }
  }
}
