using System;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Fließwege;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.FließwegAuswahl
{
    /// <summary>
    /// The CAD preview of the flow path selection dialog: it lives as long as the modal dialog.
    /// </summary>
    public interface IFließwegCadSelectionController : IDisposable
    {
        void OpenDrawing();

        void ZoomExtents();

        void ShowFließwege(IEnumerable<ITeilstreckenFolge> fließwege);
    }
}
