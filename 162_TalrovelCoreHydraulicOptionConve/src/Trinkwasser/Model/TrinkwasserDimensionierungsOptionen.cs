/*
 * Drinking-water sizing settings: a sizing factor with a per-medium override, switches for checks,
 * pump counts of pressure-boosting systems, a table of flow-path lengths with RWert, per-medium
 * velocity limits, the Pwh and Pwc circulation options, and nominal-size rules. Apart from
 * NennweitenBerechnungsOptionen, every reference-typed member starts null and has to be assigned
 * before use.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.OptionConverter.Shared;
using Talrovel.Core.Hydraulic.Contracts.Optionen;

namespace Talrovel.Core.Hydraulic.OptionConverter.Trinkwasser.Model
{
    [Serializable]
    public class TrinkwasserDimensionierungsOptionen : ServiceRuleOptions, IManufacturerSpecificOptions
    {
        private int _anzahlReservepumpenInDruckErhöhungsAnlagen;

        private int _anzahlPumpenInDruckErhöhungsAnlagen;

        public const double MaxFactor = 200.0;

        public bool DimensionierungLoggen { get; set; }

        public bool IstDimensionierungsVisualisierungAktiv { get; set; }

        public Verhältnis DimensionierungsFaktor { get; set; }

        public Verhältnis GetDimensionierungsFaktor(Medium fließwegMedium)
        {
            // The two short-circulation cold media always get 100 %, whatever
            // DimensionierungsFaktor holds, and every other medium gets the configured factor.
            // DimensionierungsFaktorBerücksichtigen is not read here, so callers decide whether to
            // apply the result.
            if (fließwegMedium == Medium.TrinkwasserKaltKurzzirkulation
                || fließwegMedium == Medium.BrauchwasserKaltKurzzirkulation)
            {
                return Verhältnis.FromProzent(100);
            }
            return DimensionierungsFaktor;
        }

        public bool DimensionierungsFaktorBerücksichtigen { get; set; }

        public bool DruckVerlusteDurchTstückeBerücksichtigen { get; set; }

        /// <summary>
        ///     Vorhandene <see cref="Common.Domaintypes.Thermodynamik.Druck" />
        ///     werden auf einzuhaltenden minimalen und maximalen Druckanforderung geprüft.
        /// </summary>
        public bool DruckVerlustÜberprüfen { get; set; }

        public bool DynamischerDimensionierungsFaktor { get; set; }

        /// <summary>
        /// Starts null until assigned; its entries are FließwegLängeMitRWert ranges, each carrying
        /// its own RWert.
        /// </summary>
        public List<FließwegLängeMitRWert> EntnahmeFließwegLängenMitRWert { get; set; }

        public bool ErlaubeUnterdimensionierungFallsBestMatch { get; set; }

        public bool FestgelegteTeilstreckenMitRealDruckRechnen { get; set; }

        public bool FließGeschwindigkeitÜberprüfen { get; set; }

        public List<MediumOptionen> MediumOptionen { get; set; }

        public bool NennweitenVerjüngungÜberprüfen { get; set; }

        public bool NormVolumenströmeVerwenden { get; set; }

        /// <summary>
        /// Anzahlt der in Betrieb befindlichen Pumpen einer Druckerhöhungsanlage
        /// </summary>
        public int AnzahlPumpenInDruckErhöhungsAnlagen
        {
            get => _anzahlPumpenInDruckErhöhungsAnlagen;
            set
            {
                // As with the reserve-pump count, an equal value is skipped and nothing is
                // notified, so any int is stored as given, including zero or negative values.
                if (_anzahlPumpenInDruckErhöhungsAnlagen == value)
                {
                    return;
                }

                _anzahlPumpenInDruckErhöhungsAnlagen = value;
            }
        }

        /// <summary>
        /// Anzahl an zur Verfügung stehenden Reservepumpen, wenn Ausweichvermögen geplant wird.
        /// </summary>
        public int AnzahlReservepumpenInDruckErhöhungsAnlagen
        {
            get => _anzahlReservepumpenInDruckErhöhungsAnlagen;
            set
            {
                if (_anzahlReservepumpenInDruckErhöhungsAnlagen == value)
                {
                    return;
                }

                _anzahlReservepumpenInDruckErhöhungsAnlagen = value;
            }
        }

        /// <summary>
        /// Both circulation option objects start null and carry their own defaults once created.
        /// </summary>
        public ZirkulationsDimensionierungsOptionen PwhZirkulationsDimensionierungsOptionen { get; set; }

        public ZirkulationsDimensionierungsOptionen PwcZirkulationsDimensionierungsOptionen { get; set; }

        /// <summary>
        /// This is the only reference member created by default, so nominal-size rules can be read
        /// on a fresh instance without a null check.
        /// </summary>
        public NennweitenBerechnungsOptionen NennweitenBerechnungsOptionen { get; set; } = new NennweitenBerechnungsOptionen();

        /// <inheritdoc/>
        public void OnSettingManufacturerOptions(object oldOptions)
        {

        }
    }
}
