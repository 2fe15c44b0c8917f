/*
 * Represents a fitting whose pressure loss comes from a zeta-value provider and which keeps a
 * reference to the storage water heater it belongs to. Its description joins the heater's display
 * name with the medium of its first connection.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh
{
    [Serializable]
    public class TrinkwasserErwärmerSegmentMitZetaWert : EinbauteilMitZetaWertProvider, IIstBauteilMitAuslegungsAbhängigerBeschreibung
    {
        public SpeicherTrinkwasserErwärmer ParentBauteil { get; }

        public TrinkwasserErwärmerSegmentMitZetaWert(
            SpeicherTrinkwasserErwärmer trinkwasserErwärmer,
            AnschlussCollection anschlüsse,
            Func<ZetaWert> zetaWertProvider) : base(anschlüsse, zetaWertProvider)
        {
            ParentBauteil = trinkwasserErwärmer;
        }

        /// <summary>
        /// Gives the same text for either flow direction, for example the heater's name followed by
        /// the medium in parentheses.
        /// </summary>
        public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung) =>
            $"{ParentBauteil.DisplayName} ({Anschluss1.Medium})";
    }
}
