/*
 * Checks each component that has a fixed product and assigns it the product named in its product
 * sequence. Problems become a list of messages and do not escape as exceptions. CheckProdukt
 * returns an exception, or null when all is well. BestimmeProdukt throws that exception, and
 * BestimmeProdukte catches it and turns it into a warning. Any other exception becomes a fatal
 * error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Products;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
    /// <summary>
    /// Verwendet die im RohrnetzBauteil hinterlegten Produktningen um den konkreten Produktwert auszulesen.
    /// </summary>
    public class BauteilProduktVorabZuweisungsRegel
    {
        /// <summary>
        /// The factory is invoked again on every access, which happens up to three times per
        /// component in CheckProdukt.
        /// </summary>
        private readonly Func<IProductData> _productData;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="BauteilProduktVorabZuweisungsRegel"/> Klasse.
        /// </summary>
        /// <param name="productData">Ordner Daten ueber die Produkte.</param>
        public BauteilProduktVorabZuweisungsRegel(Func<IProductData> productData)
        {
            _productData = productData;
        }

        /// <summary>
        /// Bestimmt die Produkte für alle Bauteile die ein fixes Produkt haben.
        /// </summary>
        /// <param name="bauteile">Bauteile mit fixem Produkt</param>
        /// <returns>Liste die alle Produktfehler enthält</returns>
        public IEnumerable<IMessage> BestimmeProdukte(IEnumerable<IBauteilMitFixemProdukt> bauteile)
        {
            // The list stays empty when every component succeeds.
            var messages = new List<IMessage>();
            foreach (IBauteilMitFixemProdukt bauteil in bauteile)
            {
                try
                {
                    BestimmeProdukt(bauteil);
                }
                catch (InvalidBauteilException exception)
                {
                    messages.Add(MessageFactory.CreateMessage(exception, MessageLevel.Warning));
                }
                catch (Exception ex)
                {
                    // An unexpected exception is wrapped together with the component so that the
                    // message can point to it.
                    var invalidBauteilException = new InvalidBauteilException(bauteil, DitaText.Create_Deprecated("Fehler beim Bestimmen des Bauteilprodukts: " + ex.Message, "DITA_BestimmeProdukt"));
                    messages.Add(MessageFactory.CreateMessage(invalidBauteilException, MessageLevel.FatalError));
                }
            }
            return messages;
        }

        private void BestimmeProdukt(IBauteilMitFixemProdukt bauteil)
        {
            var exception = CheckProdukt(bauteil);
            if (exception != null)
                throw exception;
        }

        /// <summary>
        /// Ermittelt das <see cref="DatanormLink"/> aus der übergebenen Produktfolge.
        /// </summary>
        /// <param name="bauteil">Bauteil, auf dem sich die Produktfolge befindet.</param>
        private InvalidBauteilException CheckProdukt(IBauteilMitProdukt bauteil)
        {
            // It is declared outside the try block so that the catch block can also name the link
            // in its message.
            DatanormLink datanormLink = null;
            string fehlerbeschreibung = "";
            try
            {
                var produktfolge = bauteil.TryGetProduktfolge(_productData.Invoke().ProduktfolgeProvider);
                // A component without a product sequence is not treated as an error.
                if (produktfolge == null)
                    return null;
              
                // With more than one product the first one is taken, and with exactly one, that
                // one is taken. With none, the link stays null. SingleOrDefault cannot throw here,
                // because the count is at most one.
                if (produktfolge.Produkte.Count() > 1)
                {
                    datanormLink = produktfolge.Produkte.FirstOrDefault();
                }
                else
                {
                    datanormLink = produktfolge.Produkte.SingleOrDefault();
                }

                Talrovel.Material.TechnicalData.IProdukt produkt = null;
                if (datanormLink != null)
                {
                    // The cast requires the component to implement IBauteilMitDatanormLink. If it
                    // does not, the InvalidCastException is caught below and returned as a
                    // message.
                    produkt = _productData.Invoke().TechnischeDatenRepository.GetProdukt(datanormLink, bauteil.GetProduktType());

                    ((IBauteilMitDatanormLink)bauteil).SetProduktMitProduktErmittlungsAttribut(_productData.Invoke().TechnischeDatenRepository, produkt.DatanormLink);
                }
                else
                {   //bauteil is invalid
                    // Only the text is set here, because produkt stays null and the exception is
                    // built further down.
                    fehlerbeschreibung = "Es ist nicht genau ein Produkt in der Produktfolge";
                }

                // Success means only that the repository returned a product.
                if (produkt != null)
                    return null;
                return CreateFehlerBeimLadenDerProduktDatenVonBauteilException(bauteil, datanormLink, fehlerbeschreibung);
            }
            catch (Exception exception)
            {
                // Exceptions are returned, not thrown, so BestimmeProdukte reports them as
                // warnings and not as fatal errors.
                return CreateFehlerBeimLadenDerProduktDatenVonBauteilException(bauteil, datanormLink, exception.Message);
            }
        }

        /// <summary>
        /// When the link is null, its text in the message is an empty string.
        /// </summary>
        private static InvalidBauteilException CreateFehlerBeimLadenDerProduktDatenVonBauteilException(IBauteilMitProdukt bauteil, DatanormLink datanormLink, string fehlerbeschreibung)
        {
            return new InvalidBauteilException(bauteil, DitaTextFactory.FehlerBeimLadenDerProduktDatenVonBauteil(bauteil.ToString(), datanormLink?.ToString() ?? string.Empty, fehlerbeschreibung))
            {
                // Every exception built here marks the component as one that must not be deleted.
                CanDeleteBauteil = false
            };
        }
    }
}
