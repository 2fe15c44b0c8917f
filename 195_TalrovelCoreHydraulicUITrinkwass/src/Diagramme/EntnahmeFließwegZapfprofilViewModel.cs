using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Thermisch;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Diagramme
{
    /// <summary>
    /// The draw-off profile after stagnation of a draw-off path as the temperature container shows it:
    /// the curve of <see cref="ZapfprofilNachStagnationViewModel"/>, with the section selection marked on it.
    /// </summary>
    public class EntnahmeFließwegZapfprofilViewModel : ZapfprofilNachStagnationViewModel, ITemperaturVerlaufViewModel
    {
        public EntnahmeFließwegZapfprofilViewModel(
            IEntnahmeFließweg fließweg,
            StagnationBeiTerminierungsbauteilenValidierungsOptionen optionen,
            IAusstoßzeitErmittlungsService ausstoßzeitErmittlungsService,
            Action<Teilstrecke> setSelectedTeilstrecke,
            IComponentRepository bauteilRepository) : base(fließweg, optionen, ausstoßzeitErmittlungsService, bauteilRepository)
        {
            SetSelectedTeilstrecke = setSelectedTeilstrecke;
        }

        public Action<Teilstrecke> SetSelectedTeilstrecke { get; }

        /// <summary>
        /// Marks the time span in which the water of the first selected section flows out, over the
        /// full chart height; a section the curve does not pass clears the mark.
        /// </summary>
        public void OnSelectedTeilstreckenChanged(IEnumerable<Teilstrecke>? selectedTeilstrecken)
        {
            var teilstrecke = selectedTeilstrecken?.FirstOrDefault();
            var punkte = TemperaturKurveMitTeilstreckendaten?.Where(t => t.Key == teilstrecke).Select(t => t.Value.X).ToArray();
            SelectedTeilstreckeSection = teilstrecke == null || punkte == null || punkte.Length == 0
                ? null
                : new List<WertePaar> { new(punkte.Min(), YMax), new(punkte.Max(), YMax), new(punkte.Max(), 0), new(punkte.Min(), 0) };
        }
    }
}
