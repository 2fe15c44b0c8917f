/*
 * Emergency outlet with one Abwasser connection and plain BauteilMerkmale. It counts as a
 * wastewater root through IAbwasserRoot and carries a free-text drainage area name.
 * IstFreiflächenBauteil is fixed to true for every instance, so each outlet is treated as an
 * open-area part.
 */
using System;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using static Talrovel.Core.BauteilLibrary.Persistence.componentTrade;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    /// <summary>
    /// Notauslauf.
    /// </summary>
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Abwasser, componentKind.Notauslauf)]
    public class Notauslauf : BauteilMitEinemAnschluss, IAbwasserRoot, IHatEntwässerungsflächenbezeichnung
    {
        /// <inheritdoc/>
        public override string[] TypNamen => new[] { Resources.BauteilTyp_Notauslauf };

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="Notauslauf"/> Klasse.
        /// </summary>
        public Notauslauf()
        {
            this.Merkmale = new BauteilMerkmale();
            // Unlike the connection of Notablauf, this one is given neither a name nor a medium.
            this.Anschlüsse = new AnschlussCollection(new Anschluss[] { new AbwasserAnschluss(Anschlusstyp.Abwasser) });
        }

        /// <inheritdoc/>
        public string Entwässerungsflächenbezeichnung { get; set; }

        /// <inheritdoc/>
        public bool IstFreiflächenBauteil => true;
    }
}
