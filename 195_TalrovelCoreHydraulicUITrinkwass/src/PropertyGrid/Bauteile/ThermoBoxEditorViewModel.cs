/*
 * Edits a ThermoBox fresh-water heating unit in a property grid: its outlet temperature, its
 * maximum temperature spread, the device counts at peak load and in circulation, and a button that
 * runs the KTS sizing. Temperature values fall back to the injected dimensioning options when the
 * Merkmale hold no entry. The peak-load count comes from a fixed entry or from the product,
 * resolved either through a Datanorm link or from the model. The circulation count is clamped into
 * 1..peak load when written and also checked in the IDataErrorInfo-style indexer. Choosing a new
 * product resets the fixed counts and accessory links.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoBox;
using Talrovel.Core.Hydraulic.Trinkwasser.GALNEREL.Contracts;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Talrovel.Ui.PropertyGrids.Attributes;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class ThermoBoxEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
        /// <summary>
        /// Invoked without a null check by the temperature getters and the KTS sizing, so it must
        /// be injected before the grid reads those values.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected internal System.Func<Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable.TrinkwasserDimensionierungsOptionen> DimensioningOptionsGetter { get; set; }

        private ThermoBoxMerkmale Merkmale => Model.Merkmale;

        /// <summary>
        /// Hides the base Model with a typed view; the getter casts, so a non-ThermoBox model
        /// throws InvalidCastException here and in Merkmale.
        /// </summary>
        public new ThermoBox Model
        {
            get => (ThermoBox)base.Model;
            set => base.Model = value;
        }

        /// <summary>
        /// Shown as a result-style row whose button is bound to KtsAuslegungButtonCommand and
        /// labelled by KtsAuslegungButtonName.
        /// </summary>
        [Display(Name = nameof(Resources.ThermoBoxEditorViewModel_KtsAuslegung_KTS_Auslegung),
                 GroupName = nameof(Resources.GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten),
                 ResourceType = typeof(Resources),
                 Order = 2)]
        [Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes.IstErgebnisPropertyAttribute]
        public PropertyGridButtonViewModel KtsAuslegung { get; set; }

        public string KtsAuslegungButtonName => Resources.ThermoBoxEditorViewModel_KtsAuslegungButtonName_Aufrufen;

        [TalrovelPropertyGridDependency]
        protected System.Func<System.Collections.Generic.IEnumerable<Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke>>
            GetAlleTeilstreckenFunc { get; set; }

        [TalrovelPropertyGridDependency]
        public ITrinkwasserGalnerelAuslegung TrinkwasserKtsAuslegung { get; set; }

        public DelegateCommand KtsAuslegungButtonCommand { get; private set; }

        /// <summary>
        /// Runs the sizing over all sections from GetAlleTeilstreckenFunc for this model's
        /// ObjectId, using the maximum spread from the options. Only on a true result are article
        /// and manufacturer updated and ProduktLink re-announced, because the sizing may have
        /// picked another product.
        /// </summary>
        private void OnKtsAuslegung()
        {
            if (TrinkwasserKtsAuslegung.ExecuteGalnerelAuslegung(GetAlleTeilstreckenFunc(), Model.ObjectId, DimensioningOptionsGetter().PwhImZirkulationsDimensionierungsOptionen.MaximalZulässigeSpreizung))
            {
                UpdateArtikelUndHersteller();
                OnSetProperty(nameof(ProduktLink));
            }
        }

        /// <summary>
        /// The command and button view model are rebuilt after the base setup each time a model is
        /// set, so they belong to the current model.
        /// </summary>
        protected override void OnSetModel()
        {
            base.OnSetModel();
            KtsAuslegungButtonCommand = new DelegateCommand(OnKtsAuslegung);
            KtsAuslegung = new PropertyGridButtonViewModel();
        }

        [Display(Name = nameof(Resources.ThermoBoxEditorViewModel_TemperaturSpreizungCurrentValue_Maximale_Spreizung),
                 ResourceType = typeof(Resources),
                 GroupName = nameof(Resources.ThermoBoxEditorViewModel_GroupName_Trinkwassererwärmer),
                 Order = 4)]
        public TemperaturDifferenz? TemperaturSpreizungCurrentValue
        {
            get
            {
                var current = Merkmale.TemperaturSpreizung;
                // Default spread comes from the circulation dimensioning options when the user has
                // set none.
                return current ?? DimensioningOptionsGetter().PwhImZirkulationsDimensionierungsOptionen.MaximalZulässigeSpreizung;
            }
            set
            {
                Merkmale.TemperaturSpreizung = value;
                OnSetProperty();
            }
        }

        public bool TemperaturSpreizungIsUserValue => Merkmale.TemperaturSpreizung.HasValue;

        [Display(Name = nameof(Resources.ThermoBoxEditorViewModel_AnzahlGeräteSpitzenlast_Anzahl_Geräte_bei_Spitzenlast),
                 GroupName = nameof(Resources.ThermoBoxEditorViewModel_GroupName_Trinkwassererwärmer),
                 ResourceType = typeof(Resources),
                 Order = 5)]
        [Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes.IstErgebnisPropertyAttribute]
        public int? AnzahlGeräteSpitzenlast
        {
            get
            {
                // A fixed count on the Merkmale overrides the product's count.
                if (Merkmale.FestgelegteAnzahlGeräteSpitzenlast != null)
                {
                    return Merkmale.FestgelegteAnzahlGeräteSpitzenlast.Value;
                }

                return GetProdukt()?.AnzahlGeräte;
            }
        }

        /// <summary>
        /// The Datanorm link takes priority over the model's product; with a link, the product is
        /// looked up in the technical-data repository.
        /// </summary>
        private IFrischwasserStation GetProdukt()
        {
            IFrischwasserStation produkt;
            if (Model.Merkmale.FestgelegterDatanormLink != null)
            {
                try
                {
                    produkt = ProductData.TechnischeDatenRepository.GetProdukt<IFrischwasserStation>(Model.Merkmale.FestgelegterDatanormLink);
                }
                catch
                {
                    produkt = null;
                }
            }
            else
            {
                produkt = Model.Produkt;
            }

            return produkt;
        }

        public bool AnzahlGeräteZirkulationIsUserValue => Merkmale.FestgelegteAnzahlGeräteZirkulation.HasValue;

        public bool AnzahlGeräteZirkulationBerechnetIsUserValue => Merkmale.FestgelegteAnzahlGeräteZirkulation.HasValue;

        [Display(Name = nameof(Resources.ThermoBoxEditorViewModel_AnzahlGeräteZirkulationBerechnetCurrentValue_Anzahl_Geräte_bei_Zirkulation),
                 GroupName = nameof(Resources.ThermoBoxEditorViewModel_GroupName_Trinkwassererwärmer),
                 ResourceType = typeof(Resources),
                 Order = 6)]
        [Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes.IstErgebnisPropertyAttribute]
        public int? AnzahlGeräteZirkulationBerechnetCurrentValue
        {
            get => Model.AnzahlGeräteZirkulation;
            set
            {
                // Worked example with a peak-load count of 4: writing 0 stores 1, writing 6 stores
                // 4, writing 3 stores 3. If the value or the peak-load count is null, both lifted
                // comparisons are false and the value is stored as given.
                if (value < 1)
                {
                    Merkmale.FestgelegteAnzahlGeräteZirkulation = 1;
                }
                else if (value > AnzahlGeräteSpitzenlast)
                {
                    Merkmale.FestgelegteAnzahlGeräteZirkulation = AnzahlGeräteSpitzenlast;
                }
                else
                {
                    Merkmale.FestgelegteAnzahlGeräteZirkulation = value;
                }

                OnSetProperty();
            }
        }

        /// <summary>
        /// View-model rules are checked first and win; only when they report nothing is the generic
        /// PropertyValidator asked.
        /// </summary>
        public override string this[string columnName]
        {
            get
            {
                // perform viewmodel validation here
                string result = ValidateProperty(columnName);
                if (!string.IsNullOrEmpty(result))
                {
                    return result;
                }

                return PropertyValidator.Validate(columnName);
            }
        }

        [Display(Name = nameof(Resources.ThermoBoxEditorViewModel_AusgangsTemperaturCurrentValue_Ausgangstemperatur),
                 GroupName = nameof(Resources.ThermoBoxEditorViewModel_GroupName_Trinkwassererwärmer),
                 ResourceType = typeof(Resources),
                 Order = 3)]
        public Temperatur? AusgangsTemperaturCurrentValue
        {
            get
            {
                var current = Merkmale.VorlaufTemperatur;
                return current ?? DimensioningOptionsGetter().PwhImZirkulationsDimensionierungsOptionen.DefaultVorlaufTemperatur;
            }
            set
            {
                Merkmale.VorlaufTemperatur = value;
                OnSetProperty();
            }
        }

        public bool AusgangsTemperaturIsUserValue => Merkmale.VorlaufTemperatur.HasValue;

        /// <summary>
        /// The fixed counts and accessory links are cleared before the base handler runs; the
        /// peak-load count then comes from the new product's AnzahlGeräte again.
        /// </summary>
        protected override void OnProduktChanged()
        {
            Merkmale.FestgelegteAnzahlGeräteSpitzenlast = null;
            Merkmale.FestgelegteAnzahlGeräteZirkulation = null;
            Merkmale.ZubehörLinks = null;

            base.OnProduktChanged();
        }

        private string ValidateProperty(string columnName)
        {
            // Only the circulation count is checked here. The comparison is false when either side
            // is null, so an unknown count never produces this error. On failure the shared
            // validator is also marked invalid.
            if (columnName == nameof(AnzahlGeräteZirkulationBerechnetCurrentValue) && AnzahlGeräteSpitzenlast < AnzahlGeräteZirkulationBerechnetCurrentValue)
            {
                PropertyValidator.IsValid = false;
                return Resources.ThermoBoxEditorViewModel_ValidateProperty_Anzahl_Geräte_Zirkulation_darf_höchstens_so_groß_wie_die_Anzahl_Geräte_bei_Spitzenlast_sein_;
            }


            return string.Empty;
        }
    }
}
