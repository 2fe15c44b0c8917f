/*
 * Base for drains that resolves the drained area and the target rainwater discharge. User values
 * in Merkmale take precedence over calculated values that are set on the calculated properties
 * from outside. The actual discharge equals the target unless a subclass overrides it.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    [Serializable]
    public abstract class Entwässerungsablauf : RegenwasserEntwässerungsObjekt
    {
        /// <summary>
        /// The getter casts, so Merkmale must hold an EntwässerungsablaufMerkmale or reading it
        /// throws.
        /// </summary>
        public new EntwässerungsablaufMerkmale Merkmale
        {
            get => (EntwässerungsablaufMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }

        public Fläche? ZuEntwässerndeFläche
        {
            get => Merkmale.FestgelegteZuEntwässerndeFläche ?? BerechneteZuEntwässerndeFläche;
        }

        /// <summary>
        /// Example: a set 5 l/s wins over any calculated value, and if both are null the result is
        /// null.
        /// </summary>
        public Volumenstrom? RegenwasserSollAbfluss => Merkmale.FestgelegterSollAbfluss ?? BerechneterSollabflussNachFläche;

        public virtual Volumenstrom? RegenwasserIstAbfluss => RegenwasserSollAbfluss;

        public Fläche? BerechneteZuEntwässerndeFläche { get; set; }

        public Volumenstrom? BerechneterSollabflussNachFläche { get; set; }
    }
}
