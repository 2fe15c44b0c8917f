/*
 * The demand page's total: the profiles it adds up and the summed per-minute profile that
 * Calculate builds from them.
 */
using System.Collections.Generic;
using Talrovel.KTS.Services.Bedarfsermittlung;

namespace Talrovel.KTS.UI.ViewModels.WizardPages
{
    public class SummiertesBedarfsprofilViewModel
    {
        public SummiertesBedarfsprofilViewModel(SummiertesBedarfsprofil summiertesBedarfsprofil)
        {
            SummiertesBedarfsprofil = summiertesBedarfsprofil;
        }

        public SummiertesBedarfsprofil SummiertesBedarfsprofil { get; }

        public List<Bedarfsprofil> Bedarfsprofile => SummiertesBedarfsprofil.Bedarfsprofile;
    }
}
