/*
 * A two-connection component that keeps a fixed sub-part name and describes itself as the main
 * component's display name followed by that name in parentheses, e.g. display name "WT 1" and
 * sub-name "PWC" give "WT 1 (PWC)".
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwc 
{
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Common.Physics.Hydraulics;
    using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using Talrovel.Material.TechnicalData;

    using System;

    /// <summary>
    /// Beschreibt den eigentlichen Apparat des Pwc-Kaltwasserkühlers
    /// </summary>
    [Serializable]
    public class KaltwasserKühlerSegment : BauteilMitZweiAnschlüssen, IIstBauteilMitAuslegungsAbhängigerBeschreibung
    {
        public string UnterBauteilName { get; }

        public KaltwasserKühlerSegment(AnschlussCollection anschlüsse, string unterBauteilName)
        {
            this.UnterBauteilName = unterBauteilName;
            this.Anschlüsse = anschlüsse;
        }

        /// <summary>
        /// The flow direction is ignored; the text depends only on HauptBauteil's DisplayName and
        /// UnterBauteilName.
        /// </summary>
        public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
        {
            return this.HauptBauteil.DisplayName + " (" + this.UnterBauteilName + ")";
        }
    }
}
