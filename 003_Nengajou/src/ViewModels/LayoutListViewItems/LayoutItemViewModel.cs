/*
 * Holds one layout entry for a list: an Id, a LayoutName string and the layout's XElement.
 */
using Galdelin.Framework.ViewModels;
using System.Xml.Linq;


namespace Galdelin.Nengajou.ViewModels.LayoutListViewItems {
    public class LayoutItemViewModel : AViewModel {

        /// <summary>
        /// These properties raise no change notification, so a view bound to them reads them when
        /// bound and is not told of later changes.
        /// </summary>
        private string id; public string Id { get => id; set => id = value; }
        private string layoutName; public string LayoutName { get => layoutName; set => layoutName = value; }
        private XElement layoutElement; public XElement LayoutElement { get => layoutElement; set => layoutElement = value; }


        public void onClickedItem() {
        }
    }
}
