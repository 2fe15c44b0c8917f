/*
 * Contract for highlighting CAD objects: one overload applies one optional colour to the given
 * handles, the other pairs string handles with their own colours; both default to large selection
 * thickness and to selecting the handles.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.Services;
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace Talrovel.Studio.CadApi.Services
{
    public interface ICadObjectAnzeigeService
    {
        void Show(IEnumerable<CadHandle> cadHandles, Color? color = null, SelectionThickness selectionThickness= SelectionThickness.Large, Boolean selectHandles = true);

        void Show(IEnumerable<KeyValuePair<String, Color>> handlesAndColors, SelectionThickness selectionThickness = SelectionThickness.Large, Boolean selectHandles = true);
    }
}
