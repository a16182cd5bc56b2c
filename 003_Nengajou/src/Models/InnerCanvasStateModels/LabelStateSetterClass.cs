/*
 * Applies an ILabelState's settings to the given label and returns that same label.
 */
using System.Windows.Controls;

namespace Galdelin.Nengajou.Models.InnerCanvasStateModels
{
    public class LabelStateSetterClass
    {
        public static Label createControl(Label label, ILabelState state)
        {
            state.setLabelState(label);
            return label;
        }
    }
}
