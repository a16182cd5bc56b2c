/*
 * Forwards a list selection to a callback that other code assigns through
 * OnSelectedItemChangedDelegate. A selection is dropped while the callback is unset or when the
 * selected item is null.
 */
using System;
using Galdelin.Framework.ViewModels;

namespace Galdelin.Nengajou.ViewModels
{
    public class LayoutListViewModel:AViewModel
    {
        Action<object> onSelectedItemChangedDelegate;
        public Action<object> OnSelectedItemChangedDelegate
        {
            get { return onSelectedItemChangedDelegate; }
            set { onSelectedItemChangedDelegate = value; }
        }


        public void onSelectionItemChanged(object selectedItem){
            if (OnSelectedItemChangedDelegate != null && selectedItem != null)
            {
                OnSelectedItemChangedDelegate(selectedItem);
            }
        }
    }
}
