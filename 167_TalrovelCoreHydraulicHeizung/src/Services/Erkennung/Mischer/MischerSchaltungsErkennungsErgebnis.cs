/*
 * Extends the mixing-system result with the injection circuit and four given injection flow and
 * return segment lists, and derives the mixer bypass segments from the primary and first supplied
 * circuit. The segment lists are stored as passed and read back unchanged.
 */
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Model;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.Mischer {
    class MischerSchaltungsErkennungsErgebnis : MischSystemErkennungsErgebnis {
        public MischerSchaltungsErkennungsErgebnis(IEnumerable<IZirkulationsKreis> versorgteKreise, IZirkulationsKreis primärKreis, IZirkulationsKreis einspritzKreis, IEnumerable<FluidTeilstrecke> einspritzVorlauf, IEnumerable<FluidTeilstrecke> einspritzRücklauf, IEnumerable<FluidTeilstrecke> einspritzVerbindungVorlauf, IEnumerable<FluidTeilstrecke> einspritzVerbindungRücklauf, MischSystem mischSystem) : base(versorgteKreise, primärKreis, mischSystem) {
            EinspritzKreis = einspritzKreis;
            EinspritzVorlauf = einspritzVorlauf;
            EinspritzRücklauf = einspritzRücklauf;
            EinspritzVerbindungVorlauf = einspritzVerbindungVorlauf;
            EinspritzVerbindungRücklauf = einspritzVerbindungRücklauf;
        }

        public IZirkulationsKreis EinspritzKreis { get; set; }
        public IEnumerable<FluidTeilstrecke> EinspritzVorlauf { get; }
        public IEnumerable<FluidTeilstrecke> EinspritzRücklauf { get; }
        /// <summary>
        /// Bypass segments are the primary circuit's segments minus those of the first supplied
        /// circuit, using set difference, so duplicates collapse. First throws when VersorgteKreise
        /// is empty. Both values are recomputed on each read.
        /// </summary>
        public IEnumerable<FluidTeilstrecke> MischerBypassVorlauf => PrimärKreis.Vorlauf.Except(VersorgteKreise.First().Vorlauf);
        public IEnumerable<FluidTeilstrecke> MischerBypassRücklauf => PrimärKreis.Rücklauf.Except(VersorgteKreise.First().Rücklauf);
        public IEnumerable<FluidTeilstrecke> EinspritzVerbindungVorlauf { get; }
        public IEnumerable<FluidTeilstrecke> EinspritzVerbindungRücklauf { get; }
        /// <summary>
        /// Hides the base property with a typed view, which is null when the stored system is not a
        /// MischerSchaltung.
        /// </summary>
        public MischerSchaltung MischSystem => base.MischSystem as MischerSchaltung;
    }
}
