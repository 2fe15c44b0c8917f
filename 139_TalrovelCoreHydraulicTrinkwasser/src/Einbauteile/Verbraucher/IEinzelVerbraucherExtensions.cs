/*
 * Resolves the flow rate of a single consumer. An explicitly set tap-point value takes precedence;
 * otherwise the value comes from the assigned product for the medium of its first connection. Any
 * failure on the product path, including a missing product, surfaces as InvalidBauteilException
 * with an unknown-flow message.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Messages.Services;
using DitaText = Talrovel.Messages.Contracts.DitaText;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    public static class IEinzelVerbraucherExtensions
    {
        public static Volumenstrom GetVolumenstrom(this IEinzelVerbraucher einzelVerbraucher)
        {
            var zapfStelle = einzelVerbraucher.Merkmale.ZapfStelle;
            if (zapfStelle.Volumenstrom.HasValue)
            {
                return zapfStelle.Volumenstrom.Value;
            }

            try
            {
                // The no-product exception thrown here is caught below and rewrapped, so callers
                // get the unknown-flow text with this exception as the inner one.
                var produkt = einzelVerbraucher.Produkt ?? throw new InvalidBauteilException(einzelVerbraucher.HauptBauteil, DitaText.Create_Deprecated(@"Für das Bauteil wurde kein Produkt gesetzt. Deshalb kann kein Volumenstrom bestimmt werden.", "GetVolumenstrom_KeinProduktGesetzt"));
                // Value throws when the product returns null for the medium, which also ends in
                // the catch.
                return produkt.GetVolumenstrom(einzelVerbraucher.Anschluss1.Medium).Value;
            }
            catch (Exception exception)
            {
                throw new InvalidBauteilException(einzelVerbraucher.HauptBauteil, DitaTextFactory.VolumenstromUnbekannt(), exception);
            }
        }

        /// <summary>
        /// For Unbekannt, cold water is preferred when positive, otherwise hot is used; e.g. PWC
        /// zero and PWH 0.2 yields 0.2. Other media return null.
        /// </summary>
        public static Volumenstrom? GetVolumenstrom(this IEntnahmeArmatur verbraucher, Medium medium) => medium switch
        {
            Medium.PWC => verbraucher.PwcVolumenstrom,
            Medium.PWH => verbraucher.PwhVolumenstrom,
            Medium.Unbekannt => verbraucher.PwcVolumenstrom > Volumenstrom.Zero ? verbraucher.PwcVolumenstrom : verbraucher.PwhVolumenstrom,
            _ => null
        };
    }
}
