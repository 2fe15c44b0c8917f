/*
 * Two-connector segment that the ThermoBox uses as its hot-water outlet. It takes a prepared
 * connector collection and describes itself as the parent's display name followed by the first
 * connector's medium, e.g. "… (PWH)".
 */
using System;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoBox
{
    [Serializable]
    public class ThermoBoxSegment : BauteilMitZweiAnschlüssen, IIstBauteilMitAuslegungsAbhängigerBeschreibung
    {
        public ThermoBoxSegment(AnschlussCollection anschlüsse)
        {
            Anschlüsse = anschlüsse;
        }

        public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
        {
            return $"{ParentBauteil.DisplayName} ({Anschluss1.Medium})";
        }
    }
}
