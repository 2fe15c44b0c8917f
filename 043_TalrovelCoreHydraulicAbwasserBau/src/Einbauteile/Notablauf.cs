/*
 * Models an emergency roof drain as a DachEntwässerungsObjekt with one Abwasserableitung
 * connection named "1" that carries water. Its Merkmale are NotablaufMerkmale, exposed both typed
 * and as DachablaufMerkmale, so both views share the one object stored in the base. An optional
 * StauhöheNotentwässerung is written into the dynamic property dictionary in whole millimetres,
 * after the base class has added its own entries.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using static Talrovel.Core.BauteilLibrary.Persistence.componentTrade;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    /// <summary>
    ///     Notablauf.
    /// </summary>
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Abwasser, componentKind.Notablauf)]
    public class Notablauf : DachEntwässerungsObjekt
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="Notablauf"/> Klasse.
        /// </summary>
        public Notablauf()
        {
            // The typed Merkmale getter below casts base.Merkmale, so it throws
            // InvalidCastException if the base ever holds a different Merkmale type.
            this.Merkmale = new NotablaufMerkmale();

            this.Anschlüsse = new AnschlussCollection(new Anschluss[] { new AbwasserAnschluss(Anschlusstyp.Abwasserableitung) { Name = "1", Medium = Talrovel.Common.Domaintypes.Hydraulik.Medium.Wasser } });
            // Called after the collection is assigned, because it acts on this.Anschlüsse.
            this.Anschlüsse.SetCanHaveAdapters(true);
        }

        /// <summary>
        /// Merkmale des Bauteils.
        /// </summary>
        public new NotablaufMerkmale Merkmale
        {
            get
            {
                return (NotablaufMerkmale)base.Merkmale;
            }

            set
            {
                base.Merkmale = value;
            }
        }

        /// <summary>
        ///   Gibt die Namen der möglichen Bauteiltypen zurück.
        /// </summary>
        public override string[] TypNamen => new[] { Resources.BauteilTyp_Notablauf };

        /// <inheritdoc/>
        public override DachablaufMerkmale DachablaufMerkmale => this.Merkmale;

        /// <summary>
        /// Die Stauhöhe des Notablaufs.
        /// </summary>
        public Länge? StauhöheNotentwässerung { get; set; }

        /// <inheritdoc/>
        public override void AddDynamicPropertiesFürBauteil(Teilstrecke teilstrecke, Dictionary<string, string> dynamicProperties)
        {
            base.AddDynamicPropertiesFürBauteil(teilstrecke, dynamicProperties);

            // When no height is set, the key is left out entirely rather than written as an empty
            // value.
            if (this.StauhöheNotentwässerung.HasValue)
            {
                // Dictionary.Add throws ArgumentException if the base call already added this key,
                // and "F0" rounds to whole millimetres, so 47.6 becomes "48".
                dynamicProperties.Add(
                    nameof(this.StauhöheNotentwässerung),
                    this.StauhöheNotentwässerung.Value.InMilliMeter.ToString("F0"));
            }
        }
    }
}
