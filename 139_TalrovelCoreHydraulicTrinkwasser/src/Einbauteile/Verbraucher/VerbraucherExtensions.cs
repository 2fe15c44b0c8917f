/*
 * Resolves the design flow and the minimum flow pressure of a single consumer. A value entered on
 * the tap point in Merkmale wins. Only when it is null is the value taken from the design data of
 * the assigned product, looked up by medium, norm flag, repository and the variant's name. Every
 * exception on the product path is turned into an InvalidBauteilExceptionWithoutDeleteQuickFix
 * bound to the main component.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Produktdaten.Services.ExtensionMethods;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    public static class VerbraucherExtensions
    {
        /// <summary>
        /// Gibt Vr am Verbraucher zurück, der für die Auslegung verwendet wird. Der Auslegungsvolumenstrom wird über alle Randbedingungen abgeleitet.
        /// </summary>
        public static Volumenstrom GetVrAuslegung(this IEinzelVerbraucher einzelVerbraucher, INormVolumenstromRepository normVolumenstromRepository, bool normVolumenströmeVerwenden)
        {
            // Uses the medium of the first connection; the overload below lets a caller ask for
            // another medium.
            return einzelVerbraucher.GetVrAuslegung(normVolumenstromRepository, normVolumenströmeVerwenden, einzelVerbraucher.Anschluss1.Medium);
        }

        /// <summary>
        /// Gibt Vr am Verbraucher zurück, der für die Auslegung verwendet wird. Der Auslegungsvolumenstrom wird über alle Randbedingungen abgeleitet.
        /// </summary>
        public static Volumenstrom GetVrAuslegung(this IEinzelVerbraucher einzelVerbraucher, INormVolumenstromRepository normVolumenstromRepository, bool normVolumenströmeVerwenden, Medium medium)
        {
            // The product is queried only when the tap point has no flow of its own, so a set
            // tap-point value also skips the missing-product error.
            return einzelVerbraucher.Merkmale.ZapfStelle.Volumenstrom
                   ?? einzelVerbraucher.Produkt.GetVolumenstromAusProduktZuweisung(medium, einzelVerbraucher.Merkmale.VerbraucherVariante, normVolumenstromRepository, normVolumenströmeVerwenden, einzelVerbraucher.HauptBauteil);
        }

        /// <summary>
        /// Gibt Vr am Produkt zurück, der für die Auslegung verwendet wird. Der Auslegungsvolumenstrom wird über alle Randbedingungen abgeleitet.
        /// </summary>
        public static Volumenstrom GetVolumenstromAusProduktZuweisung(this IEntnahmeArmatur entnahmeArmatur, Medium medium, VerbraucherVariante verbraucherVariante, INormVolumenstromRepository normVolumenstromRepository, bool normVolumenströmeVerwenden, IRohrnetzBauteil hauptBauteil)
        {
            try
            {
                // Thrown inside the outer try, so it reaches the rethrow clause below and keeps
                // its specific message.
                if (entnahmeArmatur == null)
                {
                    throw new InvalidBauteilExceptionWithoutDeleteQuickFix(hauptBauteil,
                        DitaText.Create_Deprecated("Für das Bauteil wurde kein Produkt gesetzt. Deshalb kann kein Volumenstrom bestimmt werden.", "MSG_GetVolumenstrom_KeinProduktGesetzt"));
                }

                try
                {
                    // The variant is passed as its enum member name, and only
                    // BerechnungsDurchfluss is read from the design data.
                    return entnahmeArmatur
                        .GetEntnahmeArmaturAuslegungsDaten(medium, normVolumenströmeVerwenden, normVolumenstromRepository, verbraucherVariante.ToString())
                        .BerechnungsDurchfluss;
                }
                catch (MissingDataException)
                {
                    // Missing product data gets its own message instead of the generic
                    // unknown-flow message.
                    throw new InvalidBauteilExceptionWithoutDeleteQuickFix(hauptBauteil,
                        DitaText.Create_Deprecated("Interner Fehler: die Volumenstromangabe fehlt im Bauteil-Produkt", "MSG_VolumenstromFehltInProdukt"));
                }
            }
            catch (InvalidBauteilExceptionWithoutDeleteQuickFix)
            {
                // Rethrows already specific exceptions unchanged; without this clause the catch
                // below would wrap them a second time. It must stay before the Exception clause,
                // which C# requires anyway for a derived exception type.
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure is reported as an unknown flow and keeps the original
                // exception as its inner exception.
                throw new InvalidBauteilExceptionWithoutDeleteQuickFix(hauptBauteil, DitaTextFactory.VolumenstromUnbekannt(), ex);
            }
        }

        /// <summary>
        /// Gibt den Mindestfließdruck am Verbraucher zurück, der für die Auslegung verwendet wird.
        /// </summary>
        public static Druck GetMindestFließDruck(this IEinzelVerbraucher einzelVerbraucher, INormVolumenstromRepository normVolumenstromRepository, bool normVolumenströmeVerwenden)
        {
            // Uses the same precedence as for the flow: the tap point's MindestFließDruck wins,
            // otherwise the product is asked, always with the medium of the first connection.
            return einzelVerbraucher.Merkmale.ZapfStelle.MindestFließDruck
                ?? einzelVerbraucher.Produkt.GetMindestFließDruckAusProduktZuweisung(einzelVerbraucher.Anschluss1.Medium, einzelVerbraucher.Merkmale.VerbraucherVariante, normVolumenstromRepository, normVolumenströmeVerwenden, einzelVerbraucher.HauptBauteil);
        }

        /// <summary>
        /// Gibt den Mindestfließdruck am Produkt zurück, der für die Auslegung verwendet wird.
        /// </summary>
        public static Druck GetMindestFließDruckAusProduktZuweisung(this IEntnahmeArmatur entnahmeArmatur, Medium medium, VerbraucherVariante verbraucherVariante, INormVolumenstromRepository normVolumenstromRepository, bool normVolumenströmeVerwenden, IRohrnetzBauteil hauptBauteil)
        {
            try
            {
                // A null product fails here with a pressure-specific message before any lookup.
                if (entnahmeArmatur == null)
                {
                    throw new InvalidBauteilExceptionWithoutDeleteQuickFix(hauptBauteil,
                        DitaText.Create_Deprecated("Für das Bauteil wurde kein Produkt gesetzt. Deshalb kann kein Mindestfließdruck bestimmt werden.", "MSG_GetMindestFließDruck_KeinProduktGesetzt"));
                }

                try
                {
                    // Uses the same design-data lookup as for the flow but reads MindestFließdruck
                    // instead.
                    return entnahmeArmatur.GetEntnahmeArmaturAuslegungsDaten(medium, normVolumenströmeVerwenden, normVolumenstromRepository, verbraucherVariante.ToString()).MindestFließdruck;
                }
                catch (MissingDataException)
                {
                    throw new InvalidBauteilExceptionWithoutDeleteQuickFix(hauptBauteil,
                        DitaText.Create_Deprecated("Interner Fehler: die Volumenstromangabe fehlt im Bauteil-Produkt", "MSG_VolumenstromFehltInProdukt"));
                }
            }
            catch (InvalidBauteilExceptionWithoutDeleteQuickFix)
            {
                throw;
            }
            catch (Exception ex)
            {
                // Other failures are wrapped, with the original exception kept as the inner
                // exception.
                throw new InvalidBauteilExceptionWithoutDeleteQuickFix(hauptBauteil, DitaTextFactory.VolumenstromUnbekannt(), ex);
            }
        }
    }
}
