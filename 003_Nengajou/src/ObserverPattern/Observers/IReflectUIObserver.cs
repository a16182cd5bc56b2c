/*
 * Declares an observer contract: one call stores a reference view model, another receives a list
 * of actions for reflecting the UI.
 */
using System;
using System.Collections.Generic;

using Galdelin.Framework.ViewModels;

namespace Galdelin.Nengajou.ObserverPattern.Observers
{
    public interface IReflectUIObserver
    {
        void setRefViewModel(AViewModel vm);
        void reflectUi(List<Action> dispatchActionList);
    }
}
