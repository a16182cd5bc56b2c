/*
 * Holds one record of post information as bindable properties: an Id, an Enable flag, the PNoPre1
 * to PNoPre3 and PNoPost1 to PNoPost4 parts, and two address lines. Each setter stores the value
 * in its backing field and then raises a property-changed notification carrying the property's own
 * name, so bound views re-read it. No setter validates, trims or compares, so null, empty or
 * unchanged values are stored and announced like any other.
 */
using Galdelin.Framework.Commands;
using Galdelin.Framework.ObserverPattern.Subjects;
using Galdelin.Framework.Models;
using Galdelin.Framework.ViewModels;
using Galdelin.Nengajou.Models.Contents;
using Galdelin.Nengajou.Models.DataBases;
using Galdelin.Nengajou.ObserverPattern.Observers;
using Galdelin.Nengajou.ObserverPattern.Subjects;
using Galdelin.Nengajou.Views;
using System.Windows;
using System.Windows.Controls;

namespace Galdelin.Nengajou.Models.Contents {
    public class PostInfoContentModel : CommandBindableModel, IContentModel {

        private string Id_;
        public string Id {
            set {
                Id_ = value;
                // The string passed must match the property name exactly; with a mismatch,
                // bindings on Id are not told of a change.
                OnPropertyChanged("Id");
            }
            get {
                return Id_;
            }
        }

        /// <summary>
        /// Kept as a plain flag; nothing in this class reads it, so any filtering on it happens
        /// wherever the model is consumed.
        /// </summary>
        private bool Enable_;
        public bool Enable {
            set {
                Enable_ = value;
                OnPropertyChanged("Enable");
            }
            get {
                return Enable_;
            }
        }

        /// <summary>
        /// Each of PNoPre1 to PNoPre3 and PNoPost1 to PNoPost4 is held and announced as its own
        /// string, so a binding on one part is not notified when another part changes.
        /// </summary>
        private string PNoPre1_;
        public string PNoPre1 {
            set {
                PNoPre1_ = value;
                OnPropertyChanged("PNoPre1");
            }
            get {
                return PNoPre1_;
            }
        }

        private string PNoPre2_;
        public string PNoPre2 {
            set {
                PNoPre2_ = value;
                OnPropertyChanged("PNoPre2");
            }
            get {
                return PNoPre2_;
            }
        }

        private string PNoPre3_;
        public string PNoPre3 {
            set {
                PNoPre3_ = value;
                OnPropertyChanged("PNoPre3");
            }
            get {
                return PNoPre3_;
            }
        }

        private string PNoPost1_;
        public string PNoPost1 {
            set {
                PNoPost1_ = value;
                OnPropertyChanged("PNoPost1");
            }
            get {
                return PNoPost1_;
            }
        }

        private string PNoPost2_;
        public string PNoPost2 {
            set {
                PNoPost2_ = value;
                OnPropertyChanged("PNoPost2");
            }
            get {
                return PNoPost2_;
            }
        }

        private string PNoPost3_;
        public string PNoPost3 {
            set {
                PNoPost3_ = value;
                OnPropertyChanged("PNoPost3");
            }
            get {
                return PNoPost3_;
            }
        }

        private string PNoPost4_;
        public string PNoPost4 {
            set {
                PNoPost4_ = value;
                OnPropertyChanged("PNoPost4");
            }
            get {
                return PNoPost4_;
            }
        }

        /// <summary>
        /// Only Address1 and Address2 exist here, while the other-personal records saved in this
        /// document carry an Address3 as well.
        /// </summary>
        private string Address1_;
        public string Address1 {
            set {
                Address1_ = value;
                OnPropertyChanged("Address1");
            }
            get {
                return Address1_;
            }
        }

        private string Address2_;
        public string Address2 {
            set {
                Address2_ = value;
                OnPropertyChanged("Address2");
            }
            get {
                return Address2_;
            }
        }


    }
}
