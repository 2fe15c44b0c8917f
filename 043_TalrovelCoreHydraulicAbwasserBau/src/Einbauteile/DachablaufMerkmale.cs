/*
 * Holds the user-set characteristics of a roof drain: height, insulation, heating, trapezoidal
 * sheet connection and up to four flange seals. Every setter raises a property-changed
 * notification only when the value really changes. GetHöheDachablauf resolves the drain height,
 * falling back to a 40 cm default that all instances share. GetDynamicProperties turns the flags
 * and seals into name/value string pairs for material lists. Flange seal 1 is always written,
 * using a default when unset, while seals 2 to 4 are written only when set.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Common;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    [Serializable]
    public class DachablaufMerkmale : EntwässerungsablaufMerkmale
    {
        /// <summary>
        /// Being virtual, a subclass can override it to report another default seal; it is read
        /// only for seal 1 in GetDynamicProperties and never stored in a field.
        /// </summary>
        public virtual FlanschDichtung DefaultFlanschDichtung => FlanschDichtung.Pvc;

        /// <summary>
        /// A static, non-readonly field, so one value is shared by every instance, and any
        /// reassignment changes the height that every drain without a set height reports.
        /// </summary>
        public static Länge DefaultHöheDachablauf = Länge.FromCm(40);

        private bool _sollGedämmtSein;

        private bool _sollBeheiztSein;

        private bool _hatTrapezblechAnschluss;

        /// <summary>
        /// Null means the user chose no seal for this flange; for seal 1 that means the default
        /// seal, for seals 2 to 4 it means the entry is omitted.
        /// </summary>
        private FlanschDichtung? _flanschDichtung1;

        private FlanschDichtung? _flanschDichtung2;

        private FlanschDichtung? _flanschDichtung3;

        private FlanschDichtung? _flanschDichtung4;

        /// <summary>
        /// Null means no height was set, and GetHöheDachablauf then returns DefaultHöheDachablauf
        /// instead.
        /// </summary>
        [UserValueProperty]
        public Länge? FestgelegteHöheDachablauf
        {
            get => _festgelegteHöheDachablauf;
            set
            {
                // Comparison of nullable values is lifted, so two nulls count as equal and
                // clearing an already empty height raises no notification.
                if (_festgelegteHöheDachablauf != value)
                {
                    _festgelegteHöheDachablauf = value;

                    OnPropertyChanged(nameof(FestgelegteHöheDachablauf));
                }
            }
        }

        private Länge? _festgelegteHöheDachablauf;

        /// <summary>
        /// Example: unset gives 40 cm, and a set 25 cm gives 25 cm. DachEntwässerungsObjekt.Länge
        /// reads this value and negates it for outlets of type Ausschnitt.
        /// </summary>
        public Länge GetHöheDachablauf()
        {
            return _festgelegteHöheDachablauf ?? DefaultHöheDachablauf;
        }

        /// <summary>
        /// Plain flag with no null state, so GetDynamicProperties always writes it as "ja" or
        /// "nein".
        /// </summary>
        public bool SollGedämmtSein
        {
            get => _sollGedämmtSein;
            set
            {
                if (_sollGedämmtSein != value)
                {
                    _sollGedämmtSein = value;

                    OnPropertyChanged(nameof(SollGedämmtSein));
                }
            }
        }

        public bool SollBeheiztSein
        {
            get => _sollBeheiztSein;
            set
            {
                if (_sollBeheiztSein != value)
                {
                    _sollBeheiztSein = value;

                    OnPropertyChanged(nameof(SollBeheiztSein));
                }
            }
        }

        public bool HatTrapezblechAnschluss
        {
            get => _hatTrapezblechAnschluss;
            set
            {
                if (_hatTrapezblechAnschluss != value)
                {
                    _hatTrapezblechAnschluss = value;

                    OnPropertyChanged(nameof(HatTrapezblechAnschluss));
                }
            }
        }

        [UserValueProperty]
        public FlanschDichtung? FlanschDichtung1
        {
            get => _flanschDichtung1;
            set
            {
                if (_flanschDichtung1 != value)
                {
                    _flanschDichtung1 = value;
                    OnPropertyChanged(nameof(FlanschDichtung1));
                }
            }
        }

        [UserValueProperty]
        public FlanschDichtung? FlanschDichtung2
        {
            get => _flanschDichtung2;
            set
            {
                if (_flanschDichtung2 != value)
                {
                    _flanschDichtung2 = value;
                    OnPropertyChanged(nameof(FlanschDichtung2));
                }
            }
        }

        [UserValueProperty]
        public FlanschDichtung? FlanschDichtung3
        {
            get => _flanschDichtung3;
            set
            {
                if (_flanschDichtung3 != value)
                {
                    _flanschDichtung3 = value;
                    OnPropertyChanged(nameof(FlanschDichtung3));
                }
            }
        }

        [UserValueProperty]
        public FlanschDichtung? FlanschDichtung4
        {
            get => _flanschDichtung4;
            set
            {
                if (_flanschDichtung4 != value)
                {
                    _flanschDichtung4 = value;
                    OnPropertyChanged(nameof(FlanschDichtung4));
                }
            }
        }

        /// <summary>
        /// Builds the three flag entries first, then the seals in fixed order 1 to 4, so the list
        /// always has four to seven entries. Example: only seal 3 set gives Gedämmt, Beheizt,
        /// Trapezblechanschluss, Flanschdichtung1 with the default seal's description, and
        /// Flanschdichtung3, which is five entries. Seal texts come from GetDescription, not from
        /// the enum names.
        /// </summary>
        public override IEnumerable<KeyValuePair<string, string>> GetDynamicProperties()
        {
            var propertyList = new List<KeyValuePair<string, string>>
                                   {
                                       new KeyValuePair<string, string>(
                                           "Gedämmt",
                                           SollGedämmtSein ? "ja" : "nein"),
                                       new KeyValuePair<string, string>(
                                           "Beheizt",
                                           SollBeheiztSein ? "ja" : "nein"),
                                       new KeyValuePair<string, string>(
                                           "Trapezblechanschluss",
                                           HatTrapezblechAnschluss ? "ja" : "nein")
                                   };

            // Flanschdichtungen haben defaults, die ins MaterialList.xml geschrieben werden, weil die Wertelisten diese
            // beinhalten müssen.
            propertyList.Add(
                new KeyValuePair<string, string>(
                    "Flanschdichtung1",
                    (FlanschDichtung1 ?? DefaultFlanschDichtung).GetDescription()));

            // Unlike seal 1, seals 2 to 4 get no default, so an unset seal leaves its key out of
            // the list entirely.
            if (FlanschDichtung2.HasValue)
            {
                propertyList.Add(
                    new KeyValuePair<string, string>(
                        "Flanschdichtung2",
                        FlanschDichtung2.Value.GetDescription()));
            }

            if (FlanschDichtung3.HasValue)
            {
                propertyList.Add(
                    new KeyValuePair<string, string>(
                        "Flanschdichtung3",
                        FlanschDichtung3.Value.GetDescription()));
            }

            if (FlanschDichtung4.HasValue)
            {
                propertyList.Add(
                    new KeyValuePair<string, string>(
                        "Flanschdichtung4",
                        FlanschDichtung4.Value.GetDescription()));
            }

            return propertyList;
        }
    }
}
