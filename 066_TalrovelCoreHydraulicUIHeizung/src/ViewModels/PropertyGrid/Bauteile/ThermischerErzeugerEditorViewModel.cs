/*
 * Exposes a thermal generator component to a property grid, reading and writing its Merkmale
 * object and clamping or reconciling entered temperatures before they are stored. Most editable
 * values follow one pattern: the CurrentValue property reads the effective value, the setter
 * writes a user-set Festgelegte field and calls OnSetProperty, and a matching IsUserValue flag
 * reports whether that user field is non-null. The flow and return temperature getters invoke the
 * injected option delegates, so those delegates must be assigned before the grid reads them.
 * OnSetModel builds the fluid and Kvs pickers over the current model. The flow temperature, the
 * maximum controller and the safety limit setters adjust one another's stored values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Fluid.Services.Auslegung;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Ui.PropertyGrids.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class ThermischerErzeugerEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
        /// <summary>
        /// Used only by the flow temperature setter to clamp input; the lower bound is absolute
        /// zero in degrees Celsius.
        /// </summary>
        public const Double MinVorlaufTempInGradC = -273.15;
        public const Double MaxVorlaufTempInGradC = 350;

        /// <summary>
        /// The same range, applied only by the return temperature setter.
        /// </summary>
        public const Double MinRücklaufTempInGradC = -273.15;
        public const Double MaxRücklaufTempInGradC = 350;

        #region Properties

        /// <summary>
        /// Supplied through the dependency attribute and invoked on every read of the flow and
        /// return temperatures, so it must be set before those getters run; invoking a null
        /// delegate there throws NullReferenceException.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Func<Hydraulic.Heizung.Contracts.Optionen.Immutable.HeizungsSystemTemperaturOptionen> GetHeizungsSystemTemperaturOptionenFunc { get; set; }

        /// <summary>
        /// Invoked only by the fluid picker's getter built in OnSetModel, to resolve the effective
        /// fluid.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Func<Hydraulic.Heizung.Contracts.Optionen.Immutable.HeizungsDimensionierungsOptionen> GetHeizungsDimensionierungsOptionenFunc { get; set; }

        /// <summary>
        /// Re-casts the base model on every access; the explicit cast throws InvalidCastException
        /// if the base model is not an IThermischerErzeuger.
        /// </summary>
        public Hydraulic.Heizung.Bauteile.Erzeuger.IThermischerErzeuger Model
        {
            get
            {
                return (Hydraulic.Heizung.Bauteile.Erzeuger.IThermischerErzeuger)base.Model;
            }
        }

        /// <summary>
        /// Goes through Model on each read, so it always refers to the current model's Merkmale.
        /// </summary>
        public Hydraulic.Heizung.Bauteile.Erzeuger.ThermischerErzeugerMerkmale Merkmale
        {
            get
            {
                return Model.Merkmale;
            }
        }

        #region Technische Daten

        /// <summary>
        /// Assigned in OnSetModel, so it is null until a model has been set.
        /// </summary>
        [Display(Name = "ThermischerErzeugerEditorViewModel_Fluid", GroupName = "PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten", ResourceType = typeof(Resources), Order = 1)]
        public virtual PickerViewModel<IFluid> Fluid { get; set; }

        /// <summary>
        /// Entering null clears the stored value, and AbgabeLeistungInWattIsUserValue then reports
        /// false.
        /// </summary>
        [Display(Name = "ThermischerErzeugerEditorViewModel_Abgabeleistung", GroupName = "PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten", ResourceType = typeof(Resources), Order = 2)]
        [IstEingabeOptional()]
        public virtual Leistung? AbgabeLeistungInWattCurrentValue
        {
            get
            {
                return Merkmale.AbgabeLeistung;
            }
            set
            {
                Merkmale.AbgabeLeistung = value;
                OnSetProperty();
            }
        }


        public bool AbgabeLeistungInWattIsUserValue
        {
            get
            {
                return Merkmale.AbgabeLeistung != null;
            }
        }

        /// <summary>
        /// A read-only result that casts Model to IThermischerErzeugerMitZirkulation, so it throws
        /// InvalidCastException for a generator model that does not implement that interface.
        /// </summary>
        [Display(Name = "ThermischerErzeugerEditorViewModel_Leistungsbedarf", GroupName = "PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten", ResourceType = typeof(Resources), Order = 3, Description = "ThermischerErzeugerEditorViewModel_BerechneteLeistung_Leistungsbedarf_aller_Verbraucher_Description")]
        [ReadOnly(true), IstErgebnisProperty()]
        public virtual Leistung? BerechneteLeistungInWatt
        {
            get
            {
                return ((Hydraulic.Bauteile.KomplexeBauteile.IThermischerErzeugerMitZirkulation)Model).BerechneteLeistung;
            }
        }

        [Display(ResourceType = typeof(Resources),
        Name = "DreiWegeMischerEditorViewModel_Vorlauftemperatur",
        GroupName = "PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten", Order = 4)]
        public virtual Temperatur? VorlaufTemperaturCurrentValue
        {
            get
            {
                // The shown value comes from TryGetVorlaufTemperatur with the current system
                // temperature options, so it can differ from the stored user value.
                return Model.TryGetVorlaufTemperatur(GetHeizungsSystemTemperaturOptionenFunc());
            }
            set
            {
                // Null stays null and clears the user value; any other input is clamped to the
                // Min/Max range, e.g. 400 °C is stored as 350 °C and -300 °C as -273.15 °C.
                Temperatur? temperatur = null;
                if (value != null)
                {
                    if (value < Temperatur.FromGradC(MinVorlaufTempInGradC))
                    {
                        temperatur = (Temperatur.FromGradC(MinVorlaufTempInGradC));
                    }
                    else if (value > Temperatur.FromGradC(MaxVorlaufTempInGradC))
                    {
                        temperatur = (Temperatur.FromGradC(MaxVorlaufTempInGradC));
                    }
                    else
                    {
                        temperatur = value;
                    }
                }
                // This must be stored before OnVorlaufTemperaturChanged runs, because that method
                // reads the new value back through the getter.
                Merkmale.FestgelegteVorlaufTemperatur = temperatur;
                OnVorlaufTemperaturChanged();

                OnSetProperty();
            }
        }

        /// <summary>
        /// Keeps the maximum controller at or above the flow temperature. With a flow of 90 °C and
        /// a controller of 85 °C, the controller is fixed to 90 °C and the user safety limit is
        /// cleared. If either value is null, nothing changes.
        /// </summary>
        protected virtual void OnVorlaufTemperaturChanged()
        {
            var vorlaufTemperaturCurrentValue = VorlaufTemperaturCurrentValue;
            var maximumTemperaturreglerCurrentValue = MaximumTemperaturreglerCurrentValue;
            if (vorlaufTemperaturCurrentValue != null && maximumTemperaturreglerCurrentValue != null
                && vorlaufTemperaturCurrentValue.Value > maximumTemperaturreglerCurrentValue.Value)
            {
                // This re-reads the flow temperature through the getter instead of using the local
                // copy.
                Merkmale.FestgelegtesMaximumTemperaturregler = VorlaufTemperaturCurrentValue;
                // The user safety limit is dropped rather than checked against the raised
                // controller value.
                Merkmale.FestgelegteSicherheitsTemperaturBegrenzung = null;
            }
        }

        public bool VorlaufTemperaturIsUserValue
        {
            get
            {
                return Merkmale.FestgelegteVorlaufTemperatur != null;
            }
        }

        [Display(ResourceType = typeof(Resources),
        Name = "DreiWegeMischerEditorViewModel_Rücklauftemperatur",
        GroupName = "PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten", Order = 5)]
        public virtual Temperatur? RücklaufTemperaturCurrentValue
        {
            get
            {
                // As with the flow temperature, the shown value is resolved with the system
                // temperature options rather than read from the stored field.
                return Model.TryGetRücklaufTemperatur(GetHeizungsSystemTemperaturOptionenFunc());
            }
            set
            {
                // Uses the same null handling and clamping as the flow temperature, e.g. 400 °C
                // becomes 350 °C, but no other field is adjusted afterwards.
                Temperatur? temperatur = null;
                if (value != null)
                {
                    if (value < Temperatur.FromGradC(MinRücklaufTempInGradC))
                    {
                        temperatur = (Temperatur.FromGradC(MinRücklaufTempInGradC));
                    }
                    else if (value > Temperatur.FromGradC(MaxRücklaufTempInGradC))
                    {
                        temperatur = (Temperatur.FromGradC(MaxRücklaufTempInGradC));
                    }
                    else
                    {
                        temperatur = value;
                    }
                }
                Merkmale.FestgelegteRücklaufTemperatur = temperatur;
                OnSetProperty();
            }
        }

        public bool RücklaufTemperaturIsUserValue
        {
            get
            {
                return Merkmale.FestgelegteRücklaufTemperatur != null;
            }
        }

        [Display(Name = "ThermischerErzeugerEditorViewModel_BerechneteRücklauftemperatur", GroupName = "PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten", ResourceType = typeof(Resources), Order = 6)]
        [ReadOnly(true), IstErgebnisProperty()]
        public virtual Temperatur? BerechneteRücklaufTemperaturInGradC
        {
            get
            {
                // Has the same cast requirement as BerechneteLeistungInWatt.
                return ((Hydraulic.Bauteile.KomplexeBauteile.IThermischerErzeugerMitZirkulation)Model).BerechneteRücklaufTemperatur;
            }
        }

        /// <summary>
        /// Validiert eine Eigenschaft (Property) mit DataAnnotation Attributen.
        /// Tritt dabei ein Fehler auf wird eine ValidationException (die Message wird der DataAnnotation des Property entnommen) geworfen.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="value"></param>
        public void ValidateProperty(string propertyName, object value)
        {
            // Checks the named member's attributes against the given value, not against the
            // property's current value.
            var results = new List<ValidationResult>();
            Validator.TryValidateProperty(value, new System.ComponentModel.DataAnnotations.ValidationContext(this, null, null) { MemberName = propertyName }, results);
            // Only the first message is thrown; any further results are discarded.
            if (results.Count > 0)
            {
                throw new ValidationException(results[0].ErrorMessage);
            }
        }

        #endregion

        #region Technische Daten

        #region Thermischer Verbraucher

        [Display(ResourceType = typeof(Resources),
             Name = "ThermischerVerteilerEditorViewModel_Inhalt", GroupName = "PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten", Order = 7)]
        [IstEingabeOptional()]
        public virtual Volumen? InhaltCurrentValue
        {
            get
            {
                // Returns the user field itself, so no computed fallback is shown for the volume.
                return Merkmale.FestgelegterInhalt;
            }
            set
            {
                Merkmale.FestgelegterInhalt = value;
                OnSetProperty();
            }
        }

        public bool InhaltIsUserValue
        {
            get
            {
                return Merkmale.FestgelegterInhalt != null;
            }
        }

        [Display(Name = "ThermischerErzeugerEditorViewModel_MaximumTemperaturregler", GroupName = "PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten", ResourceType = typeof(Resources), Order = 10, Description = "ThermischerErzeugerEditorViewModel_MaximumTemperaturregler_Description")]

        public virtual Temperatur? MaximumTemperaturreglerCurrentValue
        {
            get
            {
                // Returns the effective value from Merkmale, while
                // MaximumTemperaturreglerIsUserValue checks only the user field.
                return Merkmale.MaximumTemperaturregler;
            }
            set
            {
                // A value below the current flow temperature is raised to it, e.g. 70 °C with a
                // flow of 80 °C is stored as 80 °C. If the flow temperature is null, the lifted
                // comparison is false and the input is kept.
                Temperatur? temperatur = null;
                if (value != null)
                {
                    if (value < VorlaufTemperaturCurrentValue)
                    {
                        temperatur = VorlaufTemperaturCurrentValue;
                    }
                    else
                    {
                        temperatur = value;
                    }
                }
                Merkmale.FestgelegtesMaximumTemperaturregler = temperatur;
                // Reads the effective controller value after storing it, and clears the user
                // safety limit when that limit is less than 5 K above the controller, e.g. a
                // controller of 95 °C with a limit of 98 °C. Any null operand makes the lifted
                // comparison false, so nothing is cleared.
                if (Merkmale.MaximumTemperaturregler + Temperatur.FromGradC(5) > Merkmale.SicherheitsTemperaturBegrenzung)
                {
                    Merkmale.FestgelegteSicherheitsTemperaturBegrenzung = null;
                }
                OnSetProperty();
            }
        }

        public bool MaximumTemperaturreglerIsUserValue
        {
            get
            {
                return Merkmale.FestgelegtesMaximumTemperaturregler != null;
            }
        }

        [Display(Name = "ThermischerErzeugerEditorViewModel_SicherheitsTemperaturBegrenzung", GroupName = "PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten", ResourceType = typeof(Resources), Order = 11, Description = "ThermischerErzeugerEditorViewModel_SicherheitsTemperaturBegrenzung_Description")]
        public virtual Temperatur? SicherheitsTemperaturBegrenzungCurrentValue
        {
            get
            {
                return Merkmale.SicherheitsTemperaturBegrenzung;
            }
            set
            {
                Temperatur? temperatur = null;
                if (value != null)
                {
                    // Inputs below the controller plus 5 K are not clamped but discarded, which
                    // clears the user value: with a controller at 80 °C, entering 82 °C stores
                    // null while 90 °C is kept. A null controller makes the comparison false, so
                    // only the upper cap applies.
                    if (value < (MaximumTemperaturreglerCurrentValue + Temperatur.FromGradC(5)))
                    {
                        temperatur = null;
                    }
                    else if (value > ThermischerErzeugerMerkmale.MaxSicherheitsTemperaturBegrenzung)
                    {
                        // Inputs above the upper cap are lowered to
                        // ThermischerErzeugerMerkmale.MaxSicherheitsTemperaturBegrenzung instead
                        // of being discarded.
                        temperatur = ThermischerErzeugerMerkmale.MaxSicherheitsTemperaturBegrenzung;
                    }
                    else
                    {
                        temperatur = value;
                    }
                }
                Merkmale.FestgelegteSicherheitsTemperaturBegrenzung = temperatur;
                OnSetProperty();
            }
        }

        public bool SicherheitsTemperaturBegrenzungIsUserValue
        {
            get
            {
                return Merkmale.FestgelegteSicherheitsTemperaturBegrenzung != null;
            }
        }

        #endregion

        #endregion

        #region Druckverlust

        [Display(Name = "ThermischerVerbraucherMitKvOderZetaWertEditorViewModel_Zeta_Wert", GroupName = "ThermischerVerteilerEditorViewModel_GroupName_Druckverlust", ResourceType = typeof(Resources), Order = 1), HatEmptyWaterMarkText()]
        public virtual ZetaWert? ZetaWertCurrentValue
        {
            get
            {
                return Merkmale.ZetaWert;
            }
            set
            {
                // Null is stored as ZetaWert.Zero, so clearing the field leaves zero in Merkmale
                // rather than null.
                Merkmale.ZetaWert = value ?? ZetaWert.Zero;
                OnSetProperty();
            }
        }

        public bool ZetaWertIsUserValue
        {
            get
            {
                // Zero counts as no user value, matching the setter's mapping of null to zero; an
                // explicitly entered zero is therefore also reported as not user-set.
                return ZetaWertCurrentValue != null && ZetaWertCurrentValue != ZetaWert.Zero;
            }
        }

        [Display(ResourceType = typeof(Resources), Name = "DreiWegeMischerEditorViewModel_KvWert", GroupName = "ThermischerVerteilerEditorViewModel_GroupName_Druckverlust", Order = 3)]
        public virtual KvsWertPickerViewModel KvsWert { get; set; }
        /// <summary>
        /// Used only inside the Kvs picker's dialog callback, so it must be set before that dialog
        /// is opened.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected internal KvWertEditorFunctions KvWertEditorFunctions { get; set; }

        protected override void OnSetModel()
        {
            // The base runs first so that Model is available. Both pickers capture closures that
            // read Model and Merkmale when they are called, not when the pickers are constructed.
            base.OnSetModel();
            // Fluid choices come from HeizungsOptionenDefaults.Fluide, and the shown fluid is
            // resolved with the dimensioning options. Choosing null stores a null id, which turns
            // the user flag off.
            Fluid = new PickerViewModel<IFluid>(
                getAvailableItems: () => HeizungsOptionenDefaults.Fluide,
                getProperty: () => Model.GetFluid(GetHeizungsDimensionierungsOptionenFunc()),
                setProperty: value => Model.Merkmale.FestgelegteFluidId = value?.GetFluidId().Id,
                getIsUserValue: () => Model.Merkmale.FestgelegteFluidId != null,
                displayMemberPath: "DisplayName");
            // The Kv value is read and written directly on Merkmale, while the calculation dialog
            // is delegated to KvWertEditorFunctions.
            KvsWert = KvsWertPickerViewModel.Create(getKvWert: () => Merkmale.KvWert,
                                                    setKvWert: value =>
                                                    Merkmale.KvWert = value,
                                                    showKvWertBerechnungsDialog: (s) => KvWertEditorFunctions.ShowKvWertBerechnungDialog(s));
        }

        [Display(ResourceType = typeof(Resources), Name = "ThermischerVerteilerEditorViewModel_GroupName_Druckverlust", GroupName = "ThermischerVerteilerEditorViewModel_GroupName_Druckverlust", Order = 5)]
        [IstErgebnisProperty()]
        public virtual DruckVerlust? Druckverlust
        {
            get
            {
                // Computed on each read from the model with the base member
                // TryGetTeilstreckeVonBauteil; nothing is cached here.
                return Model.TryGetDruckverlust(TryGetTeilstreckeVonBauteil);
            }
        }
        #endregion Druckverlust

        #region Berechnungsdaten

        [Display(Name = "HeizungsMembranAusdehnungsGefäßEditorViewModel_Anlagenvolumen", GroupName = "DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten", ResourceType = typeof(Resources), Order = 200)]
        [ReadOnly(true), IstErgebnisProperty()]
        public virtual Volumen? Anlagenvolumen
        {
            get
            {
                return Model.AnlagenVolumen;
            }
        }

        #endregion Berechnungsdaten

        #region Bauteildaten

        /// <summary>
        /// These four base properties are overridden as read-only and hidden by Browsable(false),
        /// so this editor shows no product data fields.
        /// </summary>
        [Display(Name = "", GroupName = "Bauteildaten")]
        [ReadOnly(true), Browsable(false)]
        public override string Hersteller
        {
            get
            {
                return "";
            }
        }

        [Display(Name = "", GroupName = "Bauteildaten")]
        [ReadOnly(true), Browsable(false)]
        public override string Kurztext1
        {
            get
            {
                return "";
            }
        }

        [Display(Name = "", GroupName = "Bauteildaten")]
        [ReadOnly(true), Browsable(false)]
        public override string Kurztext2
        {
            get
            {
                return "";
            }
        }

        [Display(Name = "", GroupName = "Bauteildaten")]
        [ReadOnly(true), Browsable(false)]
        public override string Artikelnummer
        {
            get
            {
                return "";
            }
        }

        #endregion Bauteildaten

        /// <summary>
        /// These ExternalValue flags pass the Merkmale flags straight through, alongside the
        /// IsUserValue flags of the same four values.
        /// </summary>
        public bool InhaltIsExternalValue
        {
            get
            {
                return Merkmale.InhaltIstExternerWert;
            }
        }

        public bool AbgabeLeistungInWattIsExternalValue
        {
            get
            {
                return Merkmale.LeistungIstExternerWert;
            }
        }

        public bool RücklaufTemperaturIsExternalValue
        {
            get
            {
                return Merkmale.RücklaufTemperaturIstExternerWert;
            }
        }

        public bool VorlaufTemperaturIsExternalValue
        {
            get
            {
                return Merkmale.VorlaufTemperaturIstExternerWert;
            }
        }

        #endregion
    }
}
