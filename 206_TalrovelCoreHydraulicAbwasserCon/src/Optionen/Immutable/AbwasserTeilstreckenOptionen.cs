/*
 * Collects the settings that apply when sections are edited. These are the per-type section
 * defaults, per-medium DIN switches, a minimum fill level, whether slope comes from the drawing,
 * and a frost-free depth. Three constructors chain into the five-argument one, and shorter forms
 * fill in defaults. No argument is checked, and both arrays are stored as passed.
 */
using System;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable
{
    /// <summary>
    /// Diese Optionen müssen beim bearbeiten von Teilstrecken berücksichtigt werden.
    /// Daher liegen Sie nicht in den restlichen <see cref="AbwasserDimensioningOptions"/>.
    /// </summary>
    [Serializable]
    public class AbwasserTeilstreckenOptionen
    {
        public AbwasserTeilstreckenOptionen(AbwasserTeilstreckeOptionen[] abwasserTeilstreckeOptionen, MediumNachDinOption[] mediumNachDinBerechnen,
            Verhältnis minimalerFüllungsgrad, bool gefälleAusZeichnung, Länge frostfreieTiefe)
        {
            AbwasserTeilstreckeOptionen = abwasserTeilstreckeOptionen;
            MediumNachDinBerechnen      = mediumNachDinBerechnen;
            MinimalerFüllungsgrad       = minimalerFüllungsgrad;
            GefälleAusZeichnung         = gefälleAusZeichnung;
            FrostfreieTiefe = frostfreieTiefe;
        }

        public AbwasserTeilstreckenOptionen(AbwasserTeilstreckeOptionen[] abwasserTeilstreckeOptionen, MediumNachDinOption[] mediumNachDinBerechnen,
            Verhältnis minimalerFüllungsgrad, bool gefälleAusZeichnung)
            :
                this(abwasserTeilstreckeOptionen, mediumNachDinBerechnen, minimalerFüllungsgrad, gefälleAusZeichnung, Länge.FromMeter(0.8))
        {
        }

        public AbwasserTeilstreckenOptionen(AbwasserTeilstreckeOptionen[] abwasserTeilstreckeOptionen, MediumNachDinOption[] mediumNachDinBerechnen,
            Verhältnis minimalerFüllungsgrad)
            :
                this(abwasserTeilstreckeOptionen, mediumNachDinBerechnen, minimalerFüllungsgrad, false)
        {
        }

        /// <summary>
        /// Nothing here prevents two entries for the same section type and medium.
        /// </summary>
        public AbwasserTeilstreckeOptionen[] AbwasserTeilstreckeOptionen { get; }
        public MediumNachDinOption[] MediumNachDinBerechnen { get; }
        public Verhältnis MinimalerFüllungsgrad { get; }
        public bool GefälleAusZeichnung { get; }
        public Länge FrostfreieTiefe { get; }
    }
}
