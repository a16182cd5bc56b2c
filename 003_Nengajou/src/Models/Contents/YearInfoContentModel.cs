/*
 * Bindable year entry holding an id, an enabled flag, a value string and an eto string, each
 * setter raising a change notification under its property name.
 */
using System.Runtime.CompilerServices;
using Galdelin.Framework.Models;

namespace Galdelin.Nengajou.Models.Contents
{
    public class YearInfoContentModel : CommandBindableModel, IContentModel
    {
        string Id_;
        bool Enable_;
        string Value_;
        string Eto_;

        public string Id
        {
            get { return Id_; }
            set { Id_ = value; OnPropertyChanged("Id"); }
        }

        public bool Enable
        {
            get { return Enable_; }
            set { Enable_ = value; OnPropertyChanged("Enable"); }
        }

        /// <summary>
        /// Value is the text MainMenuViewModel.onLayoutAssignMenuClicked adds to the year combo box
        /// in the print-layout popup.
        /// </summary>
        public string Value
        {
            get { return Value_; }
            set { Value_ = value; OnPropertyChanged("Value"); }
        }

        public string Eto
        {
            get { return Eto_; }
            set { Eto_ = value; OnPropertyChanged("Eto"); }
        }
    }
}
