/*
 * Implements IIllustState; its setIllustState makes no change to the image it receives.
 */
using System.Windows.Controls;

namespace Galdelin.Nengajou.Models.InnerCanvasStateModels {
    public class IllustState : IIllustState {

        public void setIllustState(System.Windows.Controls.Image image) { }
    }
}
