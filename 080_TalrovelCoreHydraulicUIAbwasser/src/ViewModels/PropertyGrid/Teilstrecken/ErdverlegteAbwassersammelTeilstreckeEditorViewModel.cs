using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Teilstrecken
{
    /// <summary>
    /// ViewModel für den Teilstreckeneditor für alle Teilstrecken, die Erdverlegte Abwasser Sammelteilstrecke darstellen.
    /// </summary>
    public class ErdverlegteAbwassersammelTeilstreckeEditorViewModel : AbwasserSammelteilstreckeEditorViewModel
    {
        protected override IEnumerable<TeilstreckenTyp> GetAvailableTeilstreckenTypen(Medium medium)
        {
            var erdverlegtableTyps =
                TeilstreckenTyp.AlleGrundleitungsTeilstreckenTypen
                .Select(
                    tsTyp => (TeilstreckenTyp)tsTyp).ToArray();

            // Buried sections may pick only the ground-pipe types (the buried type is Grundleitung,
            // already among them); all other sections get the base list with those types removed.
            if(Teilstrecke.Merkmale.IstErdverlegt)
            {
                return erdverlegtableTyps;
            }
           var abwasserTypen =     base.GetAvailableTeilstreckenTypen(medium)
                        .ToList();
            return abwasserTypen.Except(erdverlegtableTyps);
        }
    }
}
