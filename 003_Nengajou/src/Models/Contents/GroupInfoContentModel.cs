/*
 * Bindable group entry with an id, an enabled flag and a name; each setter stores the value and
 * then raises a change notification under its own property name.
 */
using System.Runtime.CompilerServices;
using Galdelin.Framework.Models;

namespace Galdelin.Nengajou.Models.Contents
{
    public class GroupInfoContentModel : CommandBindableModel, IContentModel
    {
        string Id_;
        bool Enable_;
        string Name_;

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

        public string Name
        {
            get { return Name_; }
            set { Name_ = value; OnPropertyChanged("Name"); }
        }
    }
}
