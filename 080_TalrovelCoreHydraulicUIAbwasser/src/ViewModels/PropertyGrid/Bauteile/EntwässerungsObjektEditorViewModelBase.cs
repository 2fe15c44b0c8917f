/*
 * Shared property-grid editor logic for drainage objects: pickers for the Abflusskennzahl, the
 * Vorwandsystem and the discharge calculation type, plus an editable connection value. Delegate
 * properties marked as property-grid dependencies supply the repositories, options and defaults.
 * OnSetModel builds every picker from them, so they must be assigned before a model is set. User
 * choices are written into the object's Merkmale. Reads fall back to product data or configured
 * defaults when nothing is fixed. A product change clears the fixed minimum diameter and the fixed
 * connection value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Talrovel.Common.Data;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.UI.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
    /// <summary>
    /// ViewModelBase für ein <see cref="EntwässerungsObjekt"/>
    /// </summary>
    internal class EntwässerungsObjektEditorViewModelBase : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
        /// <summary>
        /// Cached entry behind the Abflusskennzahl picker. It is resolved in OnSetModel and
        /// replaced by the picker's setter, so the picker's getter does not query the repository
        /// again.
        /// </summary>
        private GleichzeitigkeitOptionen _aktuelleAbflusskennzahl;
        
        /// <summary>
        /// Engstellenvolumenstrom, der auf dem Anschluss nicht überschritten werden kann
        /// </summary>
        protected virtual Volumenstrom MaxAnschlussWert => Volumenstrom.FromLtrProSek(100);

        /// <summary>
        /// GetGleichzeitigkeitenRepositoryFunc
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Func<ICollection<GleichzeitigkeitOptionen>> GetGleichzeitigkeitenRepositoryFunc { get; set; }

        /// <summary>
        /// GetAbwasserBerechnungsOptionsFunc
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Func<AbwasserOptionen> GetAbwasserBerechnungsOptionsFunc { get; set; }

        /// <summary>
        /// GetPickerDataRepositoryFunc
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Func<IGefiltertesPickerDataRepository> GetPickerDataRepositoryFunc { get; set; }

        /// <summary>
        /// GetDefaultValueProviderFunc
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Func<IDefaultValueProvider> GetDefaultValueProviderFunc { get; set; }

        /// <summary>
        /// Menschengerechter Zugriff auf das Modell
        /// </summary>
        protected EntwässerungsObjekt EntwässerungsObjekt => (EntwässerungsObjekt) Model;

        /// <summary>
        /// Menschengerechter Zugriff auf die Merkmale
        /// </summary>
        protected EntwässerungsObjektMerkmale EntwässerungsObjektMerkmale => EntwässerungsObjekt.Merkmale;

        #region Abflusskennzahl

        /// <summary>
        /// Picker für die Abflusskennzahl
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.EntwässerungsObjektEditorViewModelBase_Abflusskennzahl), GroupName = nameof(Resources.EntwässerungsObjektEditorViewModelBase_GroupName_Nutzung), Order = 10)]
        public virtual RepositoryRecordPickerViewModel<GleichzeitigkeitOptionen> Abflusskennzahl { get; set; }

        #endregion

        #region Anschlusswert

        /// <summary>
        /// Anschlusswert des EntwässerungsObjekts
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AnschlussteilRwEditorViewModel_AnschlusswertCurrentValue_Anschlusswert), GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), Order = 20)]
        public virtual Volumenstrom? AnschlusswertCurrentValue
        {
            get
            {
                var festgelegterAnschlusswert = EntwässerungsObjekt.Merkmale.FestgelegterAnschlusswert;
                // A fixed value takes priority. Otherwise the product's Du is used if a product
                // can be resolved from ProductData. The result is null if neither exists.
                return festgelegterAnschlusswert ?? EntwässerungsObjekt.TryGetProdukt(ProductData)?.Du;
            }
            set
            {
                // The value is stored before the change is announced, so listeners already read
                // the new value.
                SilentlySetAnschlusswertCurrentValue(value);
                OnSetProperty(nameof(AnschlusswertCurrentValue));
            }
        }

        /// <summary>
        /// Wert setzen ohne Änderung valid ausslösen
        /// </summary>
        /// <param name="value">AnschlussWert</param>
        private void SilentlySetAnschlusswertCurrentValue(Volumenstrom? value)
        {
            // While the value comes from outside (AnschlusswertIsExternalValue), input is ignored
            // and the stored value stays as it is.
            if (AnschlusswertIsEnabled)
            {
                // Clamps the value to the range from 0.01 l/s to MaxAnschlussWert. Example with
                // the default maximum: 0.005 becomes 0.01 and 150 becomes 100. Lifted comparisons
                // with null are false, so null passes through and clears the fixed value.
                var festlegungsvalue = value < Volumenstrom.FromLtrProSek(0.01)
                    ? Volumenstrom.FromLtrProSek(0.01)
                    : value > MaxAnschlussWert
                        ? MaxAnschlussWert
                        : value;
                EntwässerungsObjekt.Merkmale.FestgelegterAnschlusswert = festlegungsvalue;
            }
        }

        /// <summary>
        /// Zeigt auf True wenn ein vom Nutzer festgelegt Anschlusswert vorhanden ist
        /// </summary>
        public virtual bool AnschlusswertIsUserValue => EntwässerungsObjektMerkmale.FestgelegterAnschlusswert.HasValue;

        /// <summary>
        /// Zeigt auf True wenn der Anschlusswert vom Nutzer geändert werden kann
        /// </summary>
        public virtual bool AnschlusswertIsEnabled => !AnschlusswertIsExternalValue;

        /// <summary>
        /// AnschlusswertIsExternalValue
        /// </summary>
        public virtual bool AnschlusswertIsExternalValue => false;
        #endregion

        #region Vorwandsystem

        /// <summary>
        /// Picker zur Auswahl des Vorwandsystems
        /// </summary>
        [Display(Name = nameof(Resources.EntwässerungsObjektEditorViewModelBase_Vorwandsystem),
            ResourceType = typeof(Resources), GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), Order = 5)]
        public virtual PickerViewModel<IPickerRecord> Vorwandsystem { get; set; }

        #endregion

        /// <inheritdoc />
        protected override void OnSetModel()
        {
            // The base model setup runs first, because the pickers built below read the model
            // through the EntwässerungsObjekt cast.
            base.OnSetModel();

            // The cache is filled before the picker is created, because the picker's getter
            // returns the cache.
            _aktuelleAbflusskennzahl = GetAbflusskennzahl(EntwässerungsObjektMerkmale.FestgelegteAbflusskennzahlId);
            Abflusskennzahl = RepositoryRecordPickerViewModel<GleichzeitigkeitOptionen>.Create(GetGleichzeitigkeitenRepositoryFunc,
                null,
                () => _aktuelleAbflusskennzahl, 
                value =>
                {
                    // Choosing null clears both the stored id and the cache. The default is
                    // resolved again only on the next OnSetModel.
                    EntwässerungsObjektMerkmale.FestgelegteAbflusskennzahlId = value?.AbflusskennzahlId;
                    _aktuelleAbflusskennzahl = value;
                }, () => EntwässerungsObjektMerkmale.FestgelegteAbflusskennzahlId != null);

            // Available records and the lookup both use the "Vorwandsystem" category of the picker
            // data repository.
            Vorwandsystem = new PickerViewModel<IPickerRecord>(() => GetPickerDataRepositoryFunc.Invoke().GetAvailableValues("Vorwandsystem"), () =>
            {
                // Without a stored id, or without Merkmale, the key comes from the default value
                // provider under "VorwandSystemId".
                var key = EntwässerungsObjektMerkmale?.VorwandSystemId ?? (string) GetDefaultValueProviderFunc.Invoke().GetDefaultValue("VorwandSystemId");
                return GetPickerDataRepositoryFunc.Invoke().TryGetRecord("Vorwandsystem", key);
            }, value =>
            {
                EntwässerungsObjektMerkmale.VorwandSystemId = value?.Key;
            }, () => EntwässerungsObjektMerkmale?.VorwandSystemId != null);

            // The shown value is the effective type from GetAbflussBerechnungsTyp, while the
            // setter writes only the explicit DurchflussBerechnungsTyp. A user value exists only
            // while that explicit type is set.
            Abflussberechnung = new EnumPickerViewModel<AbflussBerechnungsTyp?>(() => EntwässerungsObjektMerkmale.GetAbflussBerechnungsTyp(), value =>
            {
                EntwässerungsObjektMerkmale.DurchflussBerechnungsTyp = value;
            }, () => EntwässerungsObjektMerkmale.DurchflussBerechnungsTyp.HasValue, AbflussberechnungIsEditingEnabled);
        }

        /// <summary>
        /// Legt fest, ob die Abflussberechnung editierbar ist
        /// </summary>
        /// <returns></returns>
        protected virtual bool AbflussberechnungIsEditingEnabled()
        {
            // Editing is disabled only when the default calculation type is a fixed nominal
            // diameter (FeststehendeNennweite).
            return EntwässerungsObjektMerkmale.DurchflussBerechnungsTypDefault != global::Talrovel.Core.Hydraulic.Bauteile.DurchflussBerechnungsTyp.FeststehendeNennweite;
        }

        /// <summary>
        /// Zurückgeben der Abflusskennzahl
        /// </summary>
        /// <param name="abflusskennzahlId"></param>
        /// <returns></returns>
        private GleichzeitigkeitOptionen GetAbflusskennzahl(string abflusskennzahlId)
        {
            // A null id falls back to the configured default id.
            abflusskennzahlId = abflusskennzahlId ?? GetAbflusskennzahlDefault();
            var abflusskennzahlen = GetGleichzeitigkeitenRepositoryFunc.Invoke();
            // An unknown id falls back to the default entry, and the result is null if the default
            // is missing too. SingleOrDefault throws if two entries share the searched id.
            return abflusskennzahlen.SingleOrDefault(n => n.AbflusskennzahlId == abflusskennzahlId) ?? abflusskennzahlen.SingleOrDefault(n => n.AbflusskennzahlId == GetAbflusskennzahlDefault());
        }

        /// <summary>
        /// Zurückgeben der Standard-Abflusskennzahl
        /// </summary>
        /// <returns></returns>
        private string GetAbflusskennzahlDefault()
        {
            return GetAbwasserBerechnungsOptionsFunc.Invoke().DimensioningOptions.DefaultGleichzeitigkeitsId;
        }

        /// <inheritdoc />
        protected override void OnProduktChanged()
        {
            // The base runs first, then the reset, because after a product change the values come
            // from the new product.
            base.OnProduktChanged();
            // Setzt den EditierbarenAnschlusswert zurück, da der neue durch das Produkt festgelegt wird
            EntwässerungsObjektMerkmale.FestgelegteMindestNennweite = null;
            // Passing null clears the fixed connection value through the clamp's null
            // pass-through, but only while the value is enabled.
            SilentlySetAnschlusswertCurrentValue(null);
        }
        
        #region Abflussberechnung

        /// <summary>
        /// Abflussberechnung
        /// </summary>
        [Display(Name = nameof(Resources.EntwässerungsObjektEditorViewModelBase_Abflussberechnung), ResourceType = typeof(Resources), 
            GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), Order = 3)]
        public EnumPickerViewModel<AbflussBerechnungsTyp?> Abflussberechnung { get; set; }
        #endregion
       
    }
}
