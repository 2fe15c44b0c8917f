/*
 * Sizes the apparatus fittings on every liquid-carrying pipe section. Each apparatus goes to the
 * one DimensionierungsStrategie whose ApparateDimensionierungsArt matches the attribute on the
 * apparatus type. DimensioniereApparate walks the sections and reports progress through the shared
 * ProgressManager after each apparatus. It turns product-data and domain exceptions into error
 * messages on the owning main component, and it stops with an exception when the user cancels. The
 * strategy is resolved before the product line is fetched, so a misconfigured apparatus fails even
 * when it has no product line. GetApparateTyp reuses the same lookup to ask a strategy for the
 * apparatus category.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Hausanschluss;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Messages.Contracts;
using DitaText = Talrovel.Messages.Contracts.DitaText;
using TalrovelException = Talrovel.Messages.Contracts.TalrovelException;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Apparate
{
    public class ApparateDimensionierungsRegel
    {
        private readonly IProductData _productData;
        /// <summary>
        /// Searched with Single by ApparateDimensionierungsArt, so each kind must be served by
        /// exactly one strategy in the constructor array. A missing or duplicate strategy throws at
        /// lookup time, not at construction.
        /// </summary>
        private readonly IEnumerable<DimensionierungsStrategie> _dimensionierungsStrategien;
        private readonly IMessageCollection _messageCollection;
        private readonly ProgressManager _progressManager;

        public ApparateDimensionierungsRegel(IProductData productData, IMessageCollection messageCollection,
                                             ProgressManager progressManager,
                                             DimensionierungsStrategie[] dimensionierungsStrategien)
        {
            _productData = productData;
            _messageCollection = messageCollection;
            _progressManager = progressManager;
            _dimensionierungsStrategien = dimensionierungsStrategien;
        }

        public void DimensioniereApparate(IEnumerable<Teilstrecke> teilstrecken, ApparateDimensionierungsOptionen optionen)
        {
            // Sections whose medium is Luft or LuftMittelKalt are left out, so their fittings are
            // neither sized nor counted in the progress total.
            Teilstrecke[] teilstreckenMitEinbauteilen = teilstrecken.Where(ts => ts.Medium != Medium.Luft &&
                                                                                 ts.Medium != Medium.LuftMittelKalt).ToArray();

            // The progress total is the number of apparatus to size. The event is published once
            // before the loop so the step is visible before the first apparatus finishes.
            ProgressEvent progress = new ProgressEvent(Resources.ApparateDimensionierungsRegel_Apparate_dimensionieren,
                                                       teilstreckenMitEinbauteilen.Sum(ts => ts.Einbauteile.OfType<Apparat>().Count(a => !(a is HausanschlussWasserzähler))));
            _progressManager.PublishProgress(progress);

            foreach(Teilstrecke teilstrecke in teilstreckenMitEinbauteilen)
            {
                foreach(Apparat apparat in teilstrecke.Einbauteile.OfType<Apparat>())
                {
                    // House-connection water meters are skipped entirely: they get no sizing, no
                    // progress step and no cancellation check.
                    if(apparat is HausanschlussWasserzähler)
                    {
                        continue;
                    }

                    // Only product-data and domain exceptions are caught here, so one faulty
                    // apparatus is reported and the loop goes on. Others, such as the
                    // ArgumentException for a missing symbol id or a failed Single lookup, leave
                    // this method and abort the remaining sections.
                    try
                    {
                        DimensioniereApparat(apparat,
                                             teilstrecke.AuslegungsFall.GetTrinkwasserDaten().Volumenstrom.Value,
                                             teilstrecke.AuslegungsTemperatur.Value,
                                             teilstrecke.Merkmale.TeilstreckenTyp.Value,
                                             optionen,
                                             teilstrecke.Medium,
                                             teilstrecke.FluidTemperatur);
                    }
                    catch (InvalidProductDataException invalidProductDataException)
                    {
                        // The error is attached to the apparatus's HauptBauteil and built from the
                        // exception's message text. Domain exceptions, handled below, carry their
                        // own DitaText instead.
                        _messageCollection.Add(new InvalidBauteilException(apparat.HauptBauteil, DitaText.Create_Deprecated(invalidProductDataException.Message, "MSG_InvalidProductDataException"), null), MessageLevel.Error);
                    }
                    catch(TalrovelException talrovelException)
                    {
                        _messageCollection.Add(new InvalidBauteilException(apparat.HauptBauteil, talrovelException.DitaText, null), MessageLevel.Error);
                    }

                    // Advanced once per handled apparatus, whether its sizing succeeded or was
                    // reported as an error.
                    progress.ProgressValue++;
                    _progressManager.PublishProgress(progress);

                    // Cancellation is checked only after an apparatus is finished. Apparatus sized
                    // up to this point keep their results when the exception is thrown.
                    if(progress.IsCanceled)
                    {
                        throw new InvalidUserOperationException(false);
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the strategy first and only then the product line. When the provider yields no
        /// product line the apparatus stays unchanged, but a missing symbol id or strategy still
        /// throws.
        /// </summary>
        internal void DimensioniereApparat(Apparat apparat, Volumenstrom auslegungsVolumenstrom,
                                          Temperatur temperatur, TeilstreckenTyp teilstreckenTyp,
                                          ApparateDimensionierungsOptionen optionen, Medium medium, Temperatur? fluidTemperatur)
        {
            DimensionierungsStrategie dimensionierungsStrategie =
                GetDimensionierungsStrategie(apparat, _dimensionierungsStrategien);
            Produktfolge produktfolge = apparat.TryGetProduktfolge(_productData.ProduktfolgeProvider);
            if(produktfolge != null)
            {
                DimensioniereApparat(apparat, auslegungsVolumenstrom, temperatur, teilstreckenTyp,
                                     optionen, produktfolge, dimensionierungsStrategie, medium, fluidTemperatur);
            }
        }

        /// <summary>
        /// Forwards all design values unchanged to the chosen strategy, which does the actual
        /// product selection.
        /// </summary>
        private void DimensioniereApparat(Apparat apparat, Volumenstrom auslegungsVolumenstrom,
                                          Temperatur temperatur,
                                          TeilstreckenTyp teilstreckenTyp,
                                          ApparateDimensionierungsOptionen optionen, 
                                          Produktfolge produktfolge,
                                          DimensionierungsStrategie dimensionierungsStrategie,
                                          Medium medium, Temperatur? fluidTemperatur)
        {
            dimensionierungsStrategie.DimensioniereBauteil(apparat, produktfolge, auslegungsVolumenstrom, temperatur,
                                                           teilstreckenTyp, optionen, medium, fluidTemperatur);
        }

        public ApparateTyp GetApparateTyp(ApparatBasis apparat, Teilstrecke teilstrecke)
        {
            return GetApparateTyp(apparat, teilstrecke, _dimensionierungsStrategien);
        }
        
        /// <summary>
        /// Usable without an instance by passing a strategy list. With a null section, the strategy
        /// receives a null section type.
        /// </summary>
        public static ApparateTyp GetApparateTyp(ApparatBasis apparat,
                                                 Teilstrecke teilstrecke,
                                                 IEnumerable<DimensionierungsStrategie> dimensionierungsStrategien)
        {
            return GetDimensionierungsStrategie(apparat, dimensionierungsStrategien).GetApparateTyp(apparat, teilstrecke?.Merkmale.TeilstreckenTyp);
        }

        /// <summary>
        /// Needs a symbol id on the HauptBauteil and exactly one
        /// ApparateDimensionierungsArtAttribute on the runtime type of the apparatus itself, with
        /// inherited attributes counted. Single throws when the attribute is missing or repeated,
        /// or when no strategy or several strategies match its art.
        /// </summary>
        private static DimensionierungsStrategie GetDimensionierungsStrategie(IRohrnetzBauteil apparat, IEnumerable<DimensionierungsStrategie> dimensionierungsStrategien)
        {
            IRohrnetzBauteil hauptBauteil = apparat.HauptBauteil;
            if(hauptBauteil.BauteilSymbolId == null)
            {
                throw new ArgumentException("Dem Apparat '" + hauptBauteil.DisplayName + "' ist keine SymbolId zugeordnet");
            }

            ApparateDimensionierungsArtAttribute dimensionierungsArtAttribute = apparat.GetType().GetCustomAttributes<ApparateDimensionierungsArtAttribute>(true).Single();

            return dimensionierungsStrategien.Single(strategie => strategie.ApparateDimensionierungsArt ==
                                                                  dimensionierungsArtAttribute.ApparateDimensionierungsArt);
        }
    }
}
