/*
 * Holds the year chosen for a print layout as a bindable string, raising a LayoutYear change
 * notification on each set.
 */
using System.Runtime.CompilerServices;
using Galdelin.Framework.Models;



namespace Galdelin.Nengajou.Models.Contents
{
    public class CreatePrintLayoutInfoContentModel : CommandBindableModel, IContentModel
    {
        string LayoutYear_;

        public string LayoutYear
        {
            get { return LayoutYear_; }
            set { LayoutYear_ = value; OnPropertyChanged("LayoutYear"); }
        }

    }
}
