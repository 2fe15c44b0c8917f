/*
 * Hands a view of a specific BaseView subtype to event handlers; the view is fixed at
 * construction.
 */
using System;

namespace Talrovel.Studio.UI.WPF.Views
{
    public class ViewEventArgs<T> : EventArgs where T : BaseView
    {
        public ViewEventArgs(T view)
        {
            View = view;
        }

        public T View { get; private set; }
    }
}
