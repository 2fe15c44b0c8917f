/*
 * Holds the editable data of one pipe section: its counts of 45° and 90° bends, its length in
 * metres and two switches that control how the data are used. Every property setter ignores
 * unchanged values and otherwise raises TeilstreckendatenChanged. Changing a count or the length
 * also switches UebernehmeTeilstreckenDaten on, so the entered values count as taken over.
 * AddTeilstreckendaten accumulates another entity's section data through these same setters.
 * IDataErrorInfo is answered by running the Enterprise Library validators declared as attributes
 * on the properties, so data-binding UIs can show the 0 to 50 range errors on the bend counts.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Talrovel.Core.EntityModel.Pipework.Entities
{
    public class TeilstreckenInfo : IDataErrorInfo
    {
        private int _anzahlWinkel45Grad;
        private int _anzahlWinkel90Grad;
        /// <summary>
        /// Starts as true, so a new instance treats its data as valid for the whole section until a
        /// caller switches this off.
        /// </summary>
        private bool _datenFuerKompletteTeilstreckeUebernehmen = true;
        private double _laengeInMetern;
        private bool _uebernehmeTeilstreckenDaten;

        /// <summary>
        /// Inclusive on both ends, so 0 and 50 pass and 51 yields a validation message through
        /// Error and the indexer.
        /// </summary>
        [RangeValidator(0, RangeBoundaryType.Inclusive, 50, RangeBoundaryType.Inclusive,
            MessageTemplate = "Anzahl muss zwischen {3} und {5} liegen.")]
        [Category("Teilstrecke")]
        [DisplayName("Anzahl 45° Umlenkungen")]
        [Description("Anzahl der 45° Umlenkungen, die für die Teilstrecke berücksichtigt werden, zu der dieses Rohr gehört.")]
        public int AnzahlWinkel45Grad
        {
            get { return _anzahlWinkel45Grad; }
            set
            {
                // Returning early on an equal value keeps re-assigning the same count from raising
                // the change event.
                if (_anzahlWinkel45Grad == value)
                    return;
                _anzahlWinkel45Grad = value;
                // If the flag was still false, this assignment raises the event once itself, so a
                // single edit can notify listeners twice.
                UebernehmeTeilstreckenDaten = true;
                OnTeilstreckendatenChanged();
            }
        }

        [RangeValidator(0, RangeBoundaryType.Inclusive, 50, RangeBoundaryType.Inclusive,
            MessageTemplate = "Anzahl muss zwischen {3} und {5} liegen.")]
        [Category("Teilstrecke")]
        [DisplayName("Anzahl 90° Umlenkungen")]
        [Description("Anzahl der 90° Umlenkungen, die für die Teilstrecke berücksichtigt werden, zu der dieses Rohr gehört.")]
        public int AnzahlWinkel90Grad
        {
            get { return _anzahlWinkel90Grad; }
            set
            {
                if (_anzahlWinkel90Grad == value)
                    return;
                _anzahlWinkel90Grad = value;
                UebernehmeTeilstreckenDaten = true;
                OnTeilstreckendatenChanged();
            }
        }

        [Category("Teilstrecke")]
        [DisplayName("Daten gültig für komplette Teilstrecke")]
        [Description("Gibt an, ob die eingegebenen Daten für die komplette Teilstrecke gelten. Ansonsten werden die Daten aufaddiert.")]
        public bool DatenFuerKompletteTeilstreckeUebernehmen
        {
            get { return _datenFuerKompletteTeilstreckeUebernehmen; }
            set
            {
                // Unlike the count and length setters, this one does not touch
                // UebernehmeTeilstreckenDaten.
                if (_datenFuerKompletteTeilstreckeUebernehmen == value)
                    return;
                _datenFuerKompletteTeilstreckeUebernehmen = value;
                OnTeilstreckendatenChanged();
            }
        }

        [Category("Teilstrecke")]
        [DisplayName("Länge (m)")]
        [Description("Länge die für die Teilstrecke berücksichtigt wird, zu der dieses Rohr gehört.")]
        public double LaengeInMetern
        {
            get { return _laengeInMetern; }
            set
            {
                // Exact double comparison, so only a bit-identical value counts as unchanged and
                // skips the event.
                if (_laengeInMetern == value)
                    return;
                _laengeInMetern = value;
                UebernehmeTeilstreckenDaten = true;
                OnTeilstreckendatenChanged();
            }
        }

        [Category("Teilstrecke")]
        [DisplayName("Teilstreckendaten übernehmen")]
        [Description("Gibt an, ob die eingegebenen Daten beim erfassen übernommen werden. Ansonsten wird die resultierende Teilstrecke aus der Zeichnung neu vermessen.")]
        public bool UebernehmeTeilstreckenDaten
        {
            get { return _uebernehmeTeilstreckenDaten; }
            set
            {
                if (_uebernehmeTeilstreckenDaten == value)
                    return;
                _uebernehmeTeilstreckenDaten = value;
                OnTeilstreckendatenChanged();
            }
        }

        /// <summary>
        /// Each addition goes through the property setter, so every nonzero summand sets
        /// UebernehmeTeilstreckenDaten and raises the event. For example, 2 and 1 bends of 45° give
        /// 3. A null entity throws NullReferenceException before anything is added.
        /// </summary>
        public void AddTeilstreckendaten(RohrnetzBaseEntity rohrnetzEntity)
        {
            AnzahlWinkel45Grad += rohrnetzEntity.Teilstreckendaten.AnzahlWinkel45Grad;
            AnzahlWinkel90Grad += rohrnetzEntity.Teilstreckendaten.AnzahlWinkel90Grad;
            LaengeInMetern += rohrnetzEntity.Teilstreckendaten.LaengeInMetern;
        }

        protected void OnTeilstreckendatenChanged()
        {
            // Checks for subscribers first, because invoking a null event delegate would throw.
            if (TeilstreckendatenChanged != null)
                TeilstreckendatenChanged(this, EventArgs.Empty);
        }

        public override string ToString()
        {
            // When the data are not taken over, the entered values are hidden and only "<Keine>"
            // is shown.
            if (UebernehmeTeilstreckenDaten)
                return string.Format("45° Umlenkungen: {0}; 90° Umlenkungen: {1}; Länge: {2} m;",
                    AnzahlWinkel45Grad, AnzahlWinkel90Grad, LaengeInMetern);
            return "<Keine>";
        }

        public event EventHandler TeilstreckendatenChanged;

        #region IDataErrorInfo

        /// <summary>
        /// Builds a validator from the attributes of the runtime type on every call and validates
        /// the current state. Each result carries the property name as its key, which the indexer
        /// filters on.
        /// </summary>
        private ValidationResults GetValidationResults()
        {
            return ValidationFactory.CreateValidatorFromAttributes(GetType(), string.Empty).Validate(this);
        }

        [Browsable(false)]
        public string Error
        {
            get
            {
                var errorMessages = new StringBuilder();
                // Writes one line per failed rule across all properties. It returns an empty
                // string when everything validates.
                foreach (var valResult in GetValidationResults())
                    errorMessages.AppendLine(valResult.Message);
                return errorMessages.ToString();
            }
        }

        public string this[string columnName]
        {
            get
            {
                // Keeps only the messages for the requested property and joins them with ";". A
                // property without errors yields an empty string, which binding treats as valid.
                var message = GetValidationResults().Where(item => item.Key == columnName).Select(item => item.Message);
                return String.Join(";", message);
            }
        }

        #endregion
    }
}
