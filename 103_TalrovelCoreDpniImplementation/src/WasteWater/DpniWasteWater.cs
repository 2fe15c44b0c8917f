using System;
using System.IO;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Implementation.Properties;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Hydraulic.Abwasser;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Kernel;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen;
using Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung.MaximaleGeodätischeHöhe;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.ResultConverter;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Shared.Events;
using Talrovel.Core.Hydraulic.UI.Abwasser.Contracts;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.Products;
using Talrovel.Core.Products.Filter;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Dpni.Implementation.WasteWater
{
    /// <summary>
    ///     Element für die DynPlanerNeuInstanz Formulare mit der Gewerkespezifik "Abwassertechnik".
    ///     Erfassung und Auslegung der Entwässerungsanlagen mit dem Abwasserrechenkern.
    /// </summary>
    public class DpniWasteWater : DpniCalculationBaseWithOptions<AbwasserOptionen>
    {
        private readonly IsPositionInsideUpwRoomHandler _isPositionInsideEntwässerungsfläche;
        private AbwasserRechenkern _rechenkern;
        private ISuperTubeRohrfolgenErkennung _superTubeRohrfolgenErkennung;

        /// <summary>
        ///     Erzeugt eine neue Instanz.
        /// </summary>
        /// <param name="dpniProductData">DPNI-Produktdaten.</param>
        /// <param name="programDataPath">Speicherort für die Anwenderdateien der Abwasserberechnung.</param>
        /// <param name="regenspendenPositionsInfoGetter">Liefert den Ort des Projektes für die Regenspende.</param>
        /// <param name="isPositionInsideEntwässerungsfläche">Prüft, ob ein Punkt in einer Entwässerungsfläche liegt.</param>
        /// <param name="licenseMode">Art der Lizenz.</param>
        /// <param name="applicationDirectory">Anwendungsordner.</param>
        public DpniWasteWater(DpniProductData dpniProductData, string programDataPath,
            RegenspendenPositionsInfoGetter regenspendenPositionsInfoGetter,
            IsPositionInsideUpwRoomHandler isPositionInsideEntwässerungsfläche, LicenseMode licenseMode, string applicationDirectory)
            : base(AbwasserGewerk.Gewerk, new AbwasserBauteilMapper(), dpniProductData, programDataPath, applicationDirectory, licenseMode)
        {
            RegenspendenPositionsInfoGetter = regenspendenPositionsInfoGetter;
            _isPositionInsideEntwässerungsfläche = isPositionInsideEntwässerungsfläche;
        }

        /// <summary>
        ///     Liefert den Ort des Projektes, nach dem die Regenspende bestimmt wird.
        /// </summary>
        public RegenspendenPositionsInfoGetter RegenspendenPositionsInfoGetter { get; }

        /// <summary>
        ///     Liefert die Dach- und Freiflächen des Projektes.
        /// </summary>
        public EntwässerungsflächenRepository EntwässerungsflächenRepository { get; } = new EntwässerungsflächenRepository();

        /// <summary>
        ///     Liefert die bestehenden Optionen für den Abwasserrechenkern.
        /// </summary>
        public AbwasserOptionen AbwasserOptionen { get; private set; } = AbwasserOptionenDefaults.Defaults;

        /// <summary>
        ///     Liefert oder setzt einen <see cref="IProductData" />-Getter eines anderen Gewerks zum Erfassen von Bauteilen,
        ///     die Produkte dieses Gewerks benötigen.
        /// </summary>
        public Func<IProductData> ProductDataFromOtherTrade4PartListGetter { get; set; }

        /// <summary>
        ///     Liefert einen Wert, der angibt, ob Druckleitungen berechnet werden dürfen.
        /// </summary>
        public bool AllowPressurePipeCalculation => RequestFeature(DpniFeatures.PressurePipeCalculation);

        /// <summary>
        ///     Erkennt die Teilstrecken der SuperTube-Rohrfolgen.
        /// </summary>
        public ISuperTubeRohrfolgenErkennung SuperTubeRohrfolgenErkennung =>
            _superTubeRohrfolgenErkennung ?? (_superTubeRohrfolgenErkennung = new SuperTubeRohrfolgenErkennung(ProductData));

        /// <summary>
        ///     Liefert und erzeugt gegebenenfalls den Rechenkern für Abwasser.
        /// </summary>
        public AbwasserRechenkern Rechenkern => _rechenkern ?? (_rechenkern = CreateRechenkern());

        /// <summary>
        ///     Die Postleitzahl (und damit der Ort der Regenspende) des Projektes hat sich geändert.
        /// </summary>
        public event EventHandler GeoPositionChanged;

        /// <summary>
        ///     Meldet eine geänderte Postleitzahl des Projektes an <see cref="GeoPositionChanged" />.
        /// </summary>
        public void OnChangeOfGeoPosition()
        {
            GeoPositionChanged?.Invoke(this, EventArgs.Empty);
        }

        public override string GewerkPrefix => "Abwasser";

        public override string OldGewerkId => AbwasserGewerk.Gewerk.OldId;

        public override bool OptionsValid => AbwasserOptionen.OptionenSindKonfiguriert;

        public override RohrOptions CreateRohrOptions()
        {
            return RohrOptionsFactory.CreateRohrOptions<AbwasserRohrfolgeProvider>(ProductData, AbwasserOptionen);
        }

        public override IRohrfolgeProvider GetRohrfolgeProvider()
        {
            return RohrOptionsFactory.CreateRohrFolgeProvider<AbwasserRohrfolgeProvider>(ProductData, AbwasserOptionen);
        }

        public override IImmutableOptions GetCalculationOptions()
        {
            return AbwasserOptionen;
        }

        public override AbwasserOptionen GetOptions()
        {
            return AbwasserOptionen;
        }

        /// <summary>
        ///     Liefert die Abwasser-Optionen des Herstellers der Materialkonfiguration (<see cref="AbwasserOptionsLoader"/>).
        /// </summary>
        public override AbwasserOptionen GetDefaultOptionen()
        {
            return AbwasserOptionsLoader.GetDefaultOptions(GetMaterialConfiguration().OptionsId, DpniProductData.ProductDataPath,
                GetMaterialConfiguration().Derivat);
        }

        public override void SetOptions(AbwasserOptionen options)
        {
            if (options == null)
            {
                return;
            }

            AbwasserOptionen = options;
            AktiveProduktfolgenRepository.Update();
        }

        public override void LoadOptions(string optionsFilename)
        {
            // Without the file the current options stay (SetOptions ignores null).
            SetOptions(File.Exists(optionsFilename) ? AbwasserXmlOptionsPersistor.Instance.Load(optionsFilename) : null);
        }

        protected override void OnSaveOptions(string filename)
        {
            AbwasserXmlOptionsPersistor.Instance.Save(filename, AbwasserOptionen);
        }

        public override void ValidateProducts(bool removeInvalidOptions)
        {
            var validator = new ProduktVerfügbarkeitValidierungsService(MessageCollection, ProductData, ComponentRepository.DefaultInstance,
                GetRohrfolgeProvider(), GetMaterialConfiguration().Derivat);

            if (TeilstreckenModell?.AlleTeilstrecken?.Any() == true)
            {
                validator.Validate(TeilstreckenModell.AlleTeilstrecken);
            }

            var ungültigeMappings = validator.Validate(AbwasserOptionen, AbwasserOptionen.DimensioningOptions.TeilstreckenTypSpezifischeOptionen,
                new AktiveRohrUndProduktfolgenRepository(AbwasserOptionen.SymbolToProduktfolgeMappings));
            if (removeInvalidOptions && ungültigeMappings.Any())
            {
                SetOptions(AbwasserOptionen.WithSymbolToProduktfolgeMappings(
                    AbwasserOptionen.SymbolToProduktfolgeMappings.Where(m => !ungültigeMappings.Contains(m))));
            }
        }

        protected override TeilstreckenModell CalculateTeilstreckenModell(IMutablePipeNetwork pipeNetwork)
        {
            // Pressure drainage and vacuum sections need their features; the kernel reports them otherwise.
            Rechenkern.AllowPressurePipeCalculation = AllowPressurePipeCalculation;
            Rechenkern.AllowVaccumCalculation = RequestFeature(DpniFeatures.VacuumCalculation);
            return Rechenkern.BerechneTeilstreckenModell(pipeNetwork, AbwasserOptionen.CapturingOptions, CreateRohrOptionsMitSuperTubeErkennung());
        }

        protected override IAuslegungsErgebnis CalculateAuslegungsErgebnis(TeilstreckenModell teilstreckenModell)
        {
            Rechenkern.LoggingFolderPath = TryGetLoggingFolderPath();
            return Rechenkern.BerechneAuslegungsErgebnis(teilstreckenModell, AbwasserOptionen, CreateRohrOptionsMitSuperTubeErkennung());
        }

        protected override bool CheckLicense(TeilstreckenModell teilstreckenModell)
        {
            if (LicenseMode == LicenseMode.None)
            {
                MessageCollection.Add(new Message(Resources.CheckLicense_Keine_Lizenz_für_das_Modul_Abwasser_vorhanden, "AW_NO_LIC", MessageLevel.Error), true);
                return false;
            }

            if (LicenseMode == LicenseMode.Light && TeilstreckenModell.GesamtFließwege.Count() > 75)
            {
                MessageCollection.Add(new Message(Resources.CheckLicense_Mit_einer_LT_Lizenz_können_nur_Projekte_mit_maximal_75_Fließwegen_erfasst_werden,
                    "AW_LT_LIC", MessageLevel.Error), true);
                return false;
            }

            return true;
        }

        protected override Talrovel.Api.Hydraulic.Common.CalculationResult CreateCalculationResult(string userData = null)
        {
            if (AuslegungsErgebnis is IAbwasserAuslegungsErgebnis abwasserAuslegungsErgebnis && ProjectState >= ProjectState.Calculated)
            {
                return ResultConverter.CreateWasteWaterCalculationResult(abwasserAuslegungsErgebnis, ProductData,
                    DpniProductData.ProductData.TechnischeDatenRepository, DpniProductData.MaterialRepository, Messages,
                    AktiveProduktfolgenRepository, AbwasserOptionen, AbwasserOptionen.DimensioningOptions.RegenwasserOptionen,
                    EntwässerungsflächenRepository, GefiltertesPickerDataRepository.Invoke(), userData);
            }

            // Without a design result, the messages of a failed capture or calculation are the result.
            return Messages.Any() ? ResultConverter.Convert(Messages) : null;
        }

        protected override IUpwPipeworkConverter CreatePipeWorkConverter()
        {
            // 187's DataBlockTypeMapping is left out (component kinds of another version); it serves only the writing of
            // data blocks, the converter reads them.
            return new UpwPipeworkConverter<AbwasserTeilstreckenMerkmale>(DpniProductData.BauteilRepository,
                new BauteilFactory(DpniProductData.BauteilRepository), Mapper, null,
                AbwasserGewerk.Gewerk, MessageCollection, DpniProductData.ProductDataPath);
        }

        protected override void CreateProductData()
        {
            ProductDataBackingField = new FilteredProductData(DpniProductData.ProductData, () => GetMaterialConfiguration().Derivat, AbwasserGewerk.Gewerk.Id,
                () => new AktiveRohrUndProduktfolgenRepository(AbwasserOptionen.SymbolToProduktfolgeMappings));
        }

        /// <summary>
        ///     Die Rohroptionen einer Erfassung oder Berechnung; die SuperTube-Erkennung liest die Rohrfolgen derselben Optionen.
        /// </summary>
        private RohrOptions CreateRohrOptionsMitSuperTubeErkennung()
        {
            var rohrOptions = CreateRohrOptions();
            SuperTubeRohrfolgenErkennung.Init(rohrOptions.RohrfolgeErmittler);
            return rohrOptions;
        }

        /// <summary>
        ///     Erzeugt den Rechenkern.
        /// </summary>
        private AbwasserRechenkern CreateRechenkern()
        {
            RohrfolgeProvider = GetRohrfolgeProvider();

            var productServices = new ProductServices(DpniProductData.ProductData, DpniProductData.ProductDataPath,
                DpniProductData.ConfigurationPath);
            var rechenkern = new AbwasserRechenkern(DpniProductData.BauteilRepository, ProductData, productServices,
                new MaximaleGeodätischeHöheErmittlungsService(DpniProductData.ProductDataPath), EntwässerungsflächenRepository,
                SuperTubeRohrfolgenErkennung);

            rechenkern.CreateTeilstrecke += Rechenkern_CreateTeilstrecke;
            rechenkern.PublishMessage += _rechenkern_PublishMessage;
            rechenkern.Progress += DpniProgressIndicator.ProgressEventHandler;

            return rechenkern;
        }

        private void Rechenkern_CreateTeilstrecke(object sender, CreateTeilstreckeEvent e)
        {
            UpwPipeworkConverter.ÜbernehmeTeilstreckenMerkmale(e.Teilstrecke);
        }
    }
}
