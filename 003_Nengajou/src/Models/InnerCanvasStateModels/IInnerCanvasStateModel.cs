/*
 * Declares two contracts for applying stored state onto a WPF Image or a Label.
 */
using System.Windows.Controls;

namespace Galdelin.Nengajou.Models.InnerCanvasStateModels
{
    public interface IIllustState
    {
        void setIllustState(Image image);
    }

    public interface ILabelState
    {
        void setLabelState(Label label);
    }
}
