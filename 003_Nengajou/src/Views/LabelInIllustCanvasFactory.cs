/*
 * Builds a bare WPF Label and lets the given label state configure it before returning it.
 */
using Galdelin.Nengajou.Models.InnerCanvasStateModels;
using System.Windows.Controls;

namespace Galdelin.Nengajou.Views
{
    internal class LabelInIllustCanvasFactory
    {
        public static Label createLabel(ILabelState state)
        {
            var label = new Label();
            state.setLabelState(label);
            return label;
        }
    }
}
