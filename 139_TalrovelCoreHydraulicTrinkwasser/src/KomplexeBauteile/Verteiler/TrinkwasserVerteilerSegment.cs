/*
 * A manifold port segment that keeps the postfix given at construction. It describes itself as the
 * main component's display name followed by that postfix in parentheses, so display name X with
 * postfix "2" gives "X (2)". The flow-direction argument does not affect the result.
 */
using System;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Verteiler
{
    [Serializable]
    public class TrinkwasserVerteilerSegment : VerteilerOderWeichenSegment, IIstBauteilMitAuslegungsAbhängigerBeschreibung
    {
        private readonly string _namensPostfix;
        public TrinkwasserVerteilerSegment(TrinkwasserVerteiler parent, AnschlussCollection anschlüsse, string namensPostfix) : base(parent, anschlüsse)
        {
            _namensPostfix = namensPostfix;
        }
        public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
        {
            return HauptBauteil.DisplayName + " (" + _namensPostfix + ")";
        }
    }
}
