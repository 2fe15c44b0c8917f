/*
 * Restores product data on loaded components from the article each one has been designed with,
 * using the technical data repository. The loader calls it once all components of a network exist.
 * A component without an article is skipped. A failure for one component is passed to the
 * exception handler as an InvalidBauteilException, and the loop carries on with the next
 * component, so one bad product does not stop the others from loading.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Services.Contracts;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Products;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Persistence.Services
{
    public class ProduktWiederherstellungsService
    {
        private readonly IProductData _productData;
        private readonly IExceptionHandler _exceptionHandler;

        public ProduktWiederherstellungsService(IProductData productData, IExceptionHandler exceptionHandler)
        {
            _productData = productData;
            _exceptionHandler = exceptionHandler;
        }

        public void SetzeProdukte(IEnumerable<IBauteilMitDatanormLink> bauteile)
        {
            foreach (var bauteilMitFixemProdukt in bauteile)
            {
                var datanormLink = bauteilMitFixemProdukt.AusgelegterArtikel;
                // Components whose article link is null get no product.
                if (datanormLink != null)
                {
                    try
                    {
                        bauteilMitFixemProdukt.SetProduktMitProduktErmittlungsAttribut(_productData.TechnischeDatenRepository, datanormLink);
                    }
                    catch (Exception e)
                    {
                        // The exception carries the component, its article link and the original
                        // message, with the original exception as inner exception.
                        var ex = new InvalidBauteilException(bauteilMitFixemProdukt, DitaTextFactory.FehlerBeimLadenDerProduktDatenVonBauteil($"{bauteilMitFixemProdukt}", $"{datanormLink}", e.Message), e)
                                 {
                                     CanDeleteBauteil = false
                                 };

                        _exceptionHandler.HandleException(ex);
                    }
                }
            }
        }
    }
}
