// Written from its callers (the option converters of this part and the drinking-water option panels of 195).
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Services;
using Talrovel.Core.Hydraulic.Contracts.Optionen;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    /// <summary>
    /// Serializable set of drinking-water sizing options; the setters raise no notification and
    /// check no values, and only three members start with new instances.
    /// </summary>
    [Serializable]
    public class TrinkwasserDimensionierungsOptionenViewModel : ServiceRuleOptions, IManufacturerSpecificOptions
    {
        public bool DimensionierungLoggen { get; set; }

        public bool IstDimensionierungsVisualisierungAktiv { get; set; }

        /// <summary>
        /// The factor is kept apart from its switch DimensionierungsFaktorBerücksichtigen, so
        /// turning the switch off leaves the stored factor unchanged.
        /// </summary>
        public Verhältnis DimensionierungsFaktor { get; set; }

        public bool DimensionierungsFaktorBerücksichtigen { get; set; }

        public bool DruckVerlusteDurchTstückeBerücksichtigen { get; set; }

        public bool DruckVerlustÜberprüfen { get; set; }

        public bool DynamischerDimensionierungsFaktor { get; set; }

        /// <summary>
        /// Starts as an empty list rather than null, so callers can add flow-path lengths without a
        /// null check.
        /// </summary>
        public List<FließwegLängeMitRWertViewModel> EntnahmeFließwegLängenMitRWert { get; set; } = new List<FließwegLängeMitRWertViewModel>();

        public bool ErlaubeUnterdimensionierungFallsBestMatch { get; set; }

        public bool FestgelegteTeilstreckenMitRealDruckRechnen { get; set; }

        public bool FließGeschwindigkeitÜberprüfen { get; set; }

        public List<MediumOptionenViewModel> MediumOptionen { get; set; } = new List<MediumOptionenViewModel>();

        public bool NennweitenVerjüngungÜberprüfen { get; set; }

        public bool NormVolumenströmeVerwenden { get; set; }

        /// <summary>
        /// Pump counts are plain ints with no lower bound; zero or negative values are stored as
        /// given.
        /// </summary>
        public int AnzahlPumpenInDruckErhöhungsAnlagen { get; set; }

        public int AnzahlReservepumpenInDruckErhöhungsAnlagen { get; set; }

        /// <summary>
        /// Both circulation option objects start as null, unlike the lists and
        /// NennweitenBerechnungsOptionenModel, so they must be set or checked before use.
        /// </summary>
        public ZirkulationsDimensionierungsOptionenViewModel PwhZirkulationsDimensionierungsOptionenViewModel { get; set; }

        public ZirkulationsDimensionierungsOptionenViewModel PwcZirkulationsDimensionierungsOptionenViewModel { get; set; }

        public NennweitenBerechnungsOptionenModel NennweitenBerechnungsOptionenModel { get; set; } = new NennweitenBerechnungsOptionenModel();

        public void OnSettingManufacturerOptions(object oldOptions)
        {
        }
    }
}
