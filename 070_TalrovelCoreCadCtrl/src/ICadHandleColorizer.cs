/*
 * Contracts for a CAD view that colours and focuses handles and raises selection changes, for
 * prompting the user to pick figures, and the available zoom modes.
 */
using System;
using System.Collections.Generic;

namespace Talrovel.Core.CadCtrl
{
    public interface ICadHandleColorizer
    {
        IReadOnlyDictionary<string, int> SelectedHandles { set; }
        void ZoomExtents();
        void FocusHandles();

        event EventHandler<CadSelectionChangedEventArgs> SelectionChanged;
        void SetColorOfAllCadEntities(System.Drawing.Color? color, int? lineWeight = null);
        void SetAccentuationLineWeight(int lineWeight);
    }

    public interface ICadUserSelection
    {
        string GetUserPickboxSelection(string prompt);
        IEnumerable<string> GetUserWindowSelection(string prompt1, string prompt2);
    }

    /// <summary>
    /// ZoomModeConverter passes these as ints by declaration order: NoAction 0, Center 1,
    /// ZoomAndCenter 2.
    /// </summary>
    public enum ZoomMode
    {
        NoAction,
        Center,
        ZoomAndCenter
    }
}
