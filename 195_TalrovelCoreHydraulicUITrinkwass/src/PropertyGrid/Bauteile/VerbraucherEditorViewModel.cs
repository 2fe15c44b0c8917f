/*
 * Provides the shared property-grid editor for water consumers, where derived editors only supply
 * the VerbraucherMerkmale object the grid reads and writes. Services arrive as factories marked
 * for property-grid injection. OnSetModel then builds picker view models whose getter and setter
 * lambdas go straight to VerbraucherMerkmale, so choices in the grid are written to the model
 * immediately. A DATANORM link on the component leads to a tapping fitting from technical product
 * data. That fitting feeds the flow-limit display and the protected helpers that derive volume
 * flow and minimum flow pressure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Talrovel.Common;
using Talrovel.Common.Data;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.ViewModels.Repository;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Ui.PropertyGrids.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public abstract class VerbraucherEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
        /// <summary>
        /// The repository factories are invoked again on every lookup below, so each lookup sees
        /// the collection's current contents rather than a snapshot.
        /// </summary>
        [TalrovelPropertyGridDependency]
        internal Func<ICollection<NutzungsartViewModel>> NutzungsartenRepositoryFactory { get; set; }

        [TalrovelPropertyGridDependency]
        internal Func<IObservableRepositoryEditorDialog<NutzungsartViewModel>>
            NutzungsartSelectionDialogFactory
        { get; set; }

        [TalrovelPropertyGridDependency]
        internal Func<ICollection<NutzungseinheitViewModel>> NutzungseinheitenRepositoryFactory { get; set; }

        [TalrovelPropertyGridDependency]
        internal Func<IObservableRepositoryEditorDialog<NutzungseinheitViewModel>>
            NutzungseinheitSelectionDialogFactory
        { get; set; }

        [TalrovelPropertyGridDependency]
        internal Func<IGefiltertesPickerDataRepository> PickerDataRepositoryFactory { get; set; }

        [TalrovelPropertyGridDependency]
        protected internal Func<IDefaultValueProvider> DefaultValueProviderFactory { get; set; }

        /// <summary>
        /// Supplies the usage-type id that GetNutzungsart falls back to when the model stores none.
        /// </summary>
        [TalrovelPropertyGridDependency]
        internal Func<string> DefaultNutzungsartIdGetter { get; set; }

        protected IBauteilMitProdukt Bauteil => (IBauteilMitProdukt)Model;

        [Display(
            ResourceType = typeof(Resources),
            Name = "VerbraucherEditorViewModel_Nutzungsart_Nutzungsart",
            GroupName = "GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten",
            Order = 2)]
        public virtual RepositoryRecordPickerViewModel<NutzungsartViewModel> Nutzungsart { get; set; }

        [Display(
            ResourceType = typeof(Resources),
            Name = "VerbraucherEditorViewModel_Nutzungseinheit_Nutzungseinheit",
            GroupName = "GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten",
            Order = 3)]
        public virtual RepositoryRecordPickerViewModel<NutzungseinheitViewModel> Nutzungseinheit { get; set; }

        //wird verwendet, wenn der ReadOnlyProperty.NutzungsartKurzbezeichnung von Nutzungsart.SelectedRecord nicht benutzt werden kann, weil der angezeigt Wert vom Model kommt
        private NutzungsartViewModel _aktuelleNutzungsartViewModel;

        /// <summary>
        /// Never returns null. A null or empty id skips the repository, and an id with no matching
        /// entry also falls back. Both cases produce a placeholder whose NutzungseinheitId is an
        /// empty string.
        /// </summary>
        private NutzungseinheitViewModel GetNutzungsEinheit(string nutzungseinheitId)
        {
            // Ermitteln der Nutzungseinheit
            var nutzungsEinheitViewModel = !string.IsNullOrEmpty(nutzungseinheitId)
                ? NutzungseinheitenRepositoryFactory().FirstOrDefault(ne => ne.NutzungseinheitId == nutzungseinheitId)
                : null;

            return nutzungsEinheitViewModel ?? new NutzungseinheitViewModel { NutzungseinheitId = string.Empty };
        }

        [Display(
            ResourceType = typeof(Resources),
            Name = "VerbraucherEditorViewModel_IstSpülrelevantCurrentValue_Spülrelevant",
            GroupName = "GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten",
            Order = 4)]
        public virtual bool? IstSpülrelevantCurrentValue
        {
            get => VerbraucherMerkmale.IstSpülrelevant;
            // Writes only while editing is enabled, and a null from the grid is stored as false.
            // The change notification is raised even when the write was skipped.
            set
            {
                // ReSharper disable once ConditionIsAlwaysTrueOrFalse
                if (IstSpülrelevantIsEnabled)
                    VerbraucherMerkmale.IstSpülrelevant = value ?? false;
                OnSetProperty(nameof(IstSpülrelevantCurrentValue), false);
            }
        }

        /// <summary>
        /// True only when editing is allowed and the flag is currently set.
        /// </summary>
        public bool IstSpülrelevantIsUserValue => IstSpülrelevantIsEnabled && VerbraucherMerkmale.IstSpülrelevant;

        /// <summary>
        /// Editing is refused for models marked IEditSpülRelevanzNotAllowed. It is also refused if
        /// any connection's medium is Undefined or HeisswasserSpeicher. A model with no connections
        /// passes both All checks.
        /// </summary>
        public bool IstSpülrelevantIsEnabled =>
            !(Model is IEditSpülRelevanzNotAllowed)
            && Model.Anschlüsse.All(a => a.Medium != Medium.Undefined)
            && Model.Anschlüsse.All(a => a.Medium != Medium.HeisswasserSpeicher);

        public string NutzungseinheitenToolTipHidden
        {
            get
            {
                var nutzungseinheitId = VerbraucherMerkmale.NutzungseinheitId;

                // Only null short-circuits here. An empty id still reaches GetNutzungsEinheit,
                // which returns the empty placeholder, so the tooltip becomes the placeholder's
                // text, a dash and its MaxAnzahlVerbraucher.
                if (nutzungseinheitId == null)
                    return string.Empty;

                var viewModel = GetNutzungsEinheit(nutzungseinheitId);
                return $"{viewModel} - {viewModel.MaxAnzahlVerbraucher}";
            }
        }

        protected abstract VerbraucherMerkmale VerbraucherMerkmale { get; }

        [Display(
            ResourceType = typeof(Resources),
            Name = "VerbraucherEditorViewModel_Durchflussberechnung_Durchflussberechnung",
            GroupName = "GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten",
            Order = 3)]
        public virtual EnumPickerViewModel<DurchflussBerechnungsTyp?> Durchflussberechnung { get; set; }

        [Display(
            ResourceType = typeof(Resources),
            Name = "VerbraucherEditorViewModel_Ausstattungsmuster_Ausstattungsmuster",
            GroupName = "GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten",
            Order = 4)]
        public virtual PickerViewModel<IPickerRecord> Ausstattungsmuster { get; set; }

        [Display(
            ResourceType = typeof(Resources),
            Name = "VerbraucherEditorViewModel_Vorwandsystem_Vorwandsystem",
            GroupName = "GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten",
            Order = 5)]
        public virtual PickerViewModel<IPickerRecord> Vorwandsystem { get; set; }

        /// <summary>
        /// Null when no linked fitting is found or the fitting has no limit. The watermark
        /// attribute then lets the grid show its empty text.
        /// </summary>
        [Display(
            ResourceType = typeof(Resources),
            Name = "VerbraucherEditorViewModel_DurchflussMengenBegrenzungInLtrProMin_DMB",
            Description = "VerbraucherEditorViewModel_DurchflussMengenBegrenzungInLtrProMin_Durchflussmengenbegrenzung_in",
            GroupName = "GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten",
            Order = 20)]
        [HatEmptyWaterMarkText]
        public virtual Volumenstrom? DurchflussMengenBegrenzungInLtrProMin =>
            TryGetEntnahmeArmatur()?.DurchflussMengenBegrenzung;

        /// <summary>
        /// GetNutzungsart is called directly in this method. DefaultNutzungsartIdGetter and
        /// NutzungsartenRepositoryFactory must therefore be injected before the model is set. The
        /// picker and default-value factories are only invoked later, inside the lambdas.
        /// </summary>
        protected override void OnSetModel()
        {
            base.OnSetModel();

            // The getter shows the stored type or, when none is stored, the default. The last
            // lambda reports whether a user value exists, so a displayed default can be told apart
            // from an explicit choice.
            Durchflussberechnung = new EnumPickerViewModel<DurchflussBerechnungsTyp?>(
                () => VerbraucherMerkmale.DurchflussBerechnungsTyp ??
                      VerbraucherMerkmale.DurchflussBerechnungsTypDefault,
                value => VerbraucherMerkmale.DurchflussBerechnungsTyp = value,
                () => VerbraucherMerkmale?.DurchflussBerechnungsTyp != null);

            Ausstattungsmuster =
                new PickerViewModel<IPickerRecord>(
                    () => PickerDataRepositoryFactory().GetAvailableValues("Ausstattung"),
                    () =>
                    {
                        // With no stored pattern, the default value provider's entry is cast to
                        // string and wrapped as an id. Only its Value is used for the record
                        // lookup.
                        var key = VerbraucherMerkmale?.AusstattungsMusterId
                                  ?? new AusstattungsMusterId((string)DefaultValueProviderFactory().GetDefaultValue("AusstattungsMusterId"));
                        return PickerDataRepositoryFactory().TryGetRecord("Ausstattung", key.Value);
                    },
                    value => VerbraucherMerkmale.AusstattungsMusterId = value == null ? null : new AusstattungsMusterId(value.Key),
                    () => VerbraucherMerkmale?.AusstattungsMusterId != null,
                    null,
                    null,
                    true);

            Vorwandsystem =
                new PickerViewModel<IPickerRecord>(
                    () => PickerDataRepositoryFactory().GetAvailableValues("Vorwandsystem"),
                    () =>
                    {
                        // The same fallback as for the fixture pattern, but here the id is a plain
                        // string passed directly to TryGetRecord.
                        var key = VerbraucherMerkmale?.VorwandSystemId
                                          ?? (string)DefaultValueProviderFactory().GetDefaultValue("VorwandSystemId");

                        return PickerDataRepositoryFactory().TryGetRecord("Vorwandsystem", key);
                    },
                    value => VerbraucherMerkmale.VorwandSystemId = value?.Key,
                    () => VerbraucherMerkmale?.VorwandSystemId != null,
                    null,
                    null,
                    true);

            // NutzungsartId: Fallback auf Default-Wert
            _aktuelleNutzungsartViewModel = GetNutzungsart(VerbraucherMerkmale.NutzungsartId);
            // The getter returns the cached view model instead of looking it up on each read. This
            // lets it show the default or the placeholder for a model without a valid id.
            Nutzungsart = RepositoryRecordPickerViewModel<NutzungsartViewModel>.Create(
                NutzungsartenRepositoryFactory,
                NutzungsartSelectionDialogFactory,
                () => _aktuelleNutzungsartViewModel,
                value =>
                {
                    // Clearing the selection stores null. The refreshed cache then resolves to the
                    // default usage type, not to an empty value.
                    VerbraucherMerkmale.NutzungsartId = value?.NutzungsartId;
                    _aktuelleNutzungsartViewModel = GetNutzungsart(VerbraucherMerkmale.NutzungsartId);
                },
                () => VerbraucherMerkmale.NutzungsartId != null);


            // Builds a fresh view model from the stored id instead of resolving it in the
            // repository, and returns null for a null or empty id.
            Nutzungseinheit = RepositoryRecordPickerViewModel<NutzungseinheitViewModel>.Create(
                NutzungseinheitenRepositoryFactory,
                NutzungseinheitSelectionDialogFactory,
                () => string.IsNullOrEmpty(VerbraucherMerkmale.NutzungseinheitId)
                    ? null
                    : new NutzungseinheitViewModel(VerbraucherMerkmale.NutzungseinheitId),
                value => { VerbraucherMerkmale.NutzungseinheitId = value?.NutzungseinheitId; },
                () => VerbraucherMerkmale.NutzungseinheitId != null);
        }

        /// <summary>
        /// Only null is replaced by the default. An empty string is looked up as is.
        /// </summary>
        private NutzungsartViewModel GetNutzungsart(string nutzungsartId)
        {
            var defaultNutzungsartId = DefaultNutzungsartIdGetter.Invoke();
            nutzungsartId ??= defaultNutzungsartId;

            // SingleOrDefault throws if the repository holds two entries with the same id.
            var nutzungsartVm = NutzungsartenRepositoryFactory()
                .SingleOrDefault(n => n.NutzungsartId == nutzungsartId);

            if (nutzungsartVm == null)
            {
                // An unknown id is kept visible. For example, id X becomes a linear placeholder
                // whose NutzungsartId reads "Undefinierte Nutzungsart: 'X'".
                nutzungsartVm = new LineareNutzungsartViewModel
                {
                    NutzungsartId = $"Undefinierte Nutzungsart: '{nutzungsartId}'"
                };
            }

            return nutzungsartVm;
        }

        /// <summary>
        /// Getzt die Entnahmearmatur dieses Verbrauchers (bzw. einer seiner Childs), der mit einem DATANORM Produkt verknüpft ist.
        /// </summary>
        /// <returns>Entnahmearmatur, die mit einem DATANORM Produkt verknüpft ist. Oder NULL.</returns>
        protected IEntnahmeArmatur TryGetEntnahmeArmatur()
        {
            return TryGetEntnahmeArmatur(RohrnetzBauteil, ProduktfolgeUndDatanormLink, ProductData);
        }

        /// <summary>
        /// Returns null when there is no DATANORM link or when the product data has no matching
        /// fitting. Only ProduktNotFoundException is swallowed, and any other failure from the
        /// repository propagates.
        /// </summary>
        public static IEntnahmeArmatur TryGetEntnahmeArmatur(IRohrnetzBauteil rohrnetzBauteil, ProduktfolgeUndDatanormLinkContainer produktfolgeUndDatanormLink, Core.Products.IProductData productData)
        {
            var datanormLink = TryGetDatanormLink(rohrnetzBauteil, produktfolgeUndDatanormLink);

            if (datanormLink == null)
                return null;

            IEntnahmeArmatur entnahmeArmatur = null;

            try
            {
                entnahmeArmatur = productData.TechnischeDatenRepository.GetProdukt<IEntnahmeArmatur>(datanormLink);
            }
            catch (ProduktNotFoundException)
            {
            }

            return entnahmeArmatur;
        }

        /// <summary>
        /// Yields zero when no fitting is linked. Otherwise the fitting computes the flow from the
        /// medium and the consumer variant. It also uses the norm flow repository, the option that
        /// chooses norm flows, and the main component.
        /// </summary>
        protected Volumenstrom BerechneVolumenstromAusProduktZuweisung(Medium medium)
        {
            // Versorgte Entnahmearmatur ermitteln
            var entnahmeArmatur = TryGetEntnahmeArmatur();

            if (entnahmeArmatur == null)
                return Volumenstrom.Zero;

            var dimensionierungsOptionen = DimensioningOptionsGetter();
            var normVolumenstromRepository = NormVolumenstromRepository;

            // Benötigter Volumenstrom der EA ermitteln
            var volumenstrom = entnahmeArmatur.GetVolumenstromAusProduktZuweisung(medium,
                VerbraucherMerkmale.VerbraucherVariante,
                normVolumenstromRepository,
                dimensionierungsOptionen.NormVolumenströmeVerwenden,
                Bauteil.HauptBauteil);

            return volumenstrom;
        }

        /// <summary>
        /// Follows the same path as the volume flow helper but asks the fitting for minimum flow
        /// pressure, returning zero without a linked fitting.
        /// </summary>
        protected Druck BerechneMindestFließDruckAusProduktZuweisung(Medium medium)
        {
            // Versorgte Entnahmearmatur ermitteln
            var entnahmeArmatur = TryGetEntnahmeArmatur();

            if (entnahmeArmatur == null)
                return Druck.Zero;

            var dimensionierungsOptionen = DimensioningOptionsGetter();
            var normVolumenstromRepository = NormVolumenstromRepository;

            var mindestFließDruck = entnahmeArmatur.GetMindestFließDruckAusProduktZuweisung(medium,
                VerbraucherMerkmale.VerbraucherVariante,
                normVolumenstromRepository,
                dimensionierungsOptionen.NormVolumenströmeVerwenden,
                Bauteil.HauptBauteil);

            return mindestFließDruck;
        }

        /// <summary>
        /// Injected as an instance rather than a factory and read each time a product-based flow or
        /// pressure is computed.
        /// </summary>
        [TalrovelPropertyGridDependency]
        internal INormVolumenstromRepository NormVolumenstromRepository { get; set; }

        /// <summary>
        /// Invoked on each calculation, so changed dimensioning options apply to the next computed
        /// value.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected internal Func<TrinkwasserDimensionierungsOptionen> DimensioningOptionsGetter { get; set; }
    }
}
