/*
 * Opens the Fließwege selection by calling the injected factory for a dialog on each request and
 * returning that dialog's SelectFließwege result. The result is null when the dialog is cancelled
 * and otherwise holds the chosen running numbers.
 */
using System;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.FließwegAuswahl
{
    public class FließwegeAuswahlService
    {
        private readonly Func<FließwegeAuswahlDialog> _fließwegeAuswahlDialogFactory;

        public FließwegeAuswahlService(Func<FließwegeAuswahlDialog> fließwegeAuswahlDialogFactory)
        {
            _fließwegeAuswahlDialogFactory = fließwegeAuswahlDialogFactory;
        }

        public IEnumerable<int> ShowFließwegeSelectionDialog(IEnumerable<int> vorselektierteFließwege)
        {
            return _fließwegeAuswahlDialogFactory().SelectFließwege(vorselektierteFließwege);
        }
    }
}
