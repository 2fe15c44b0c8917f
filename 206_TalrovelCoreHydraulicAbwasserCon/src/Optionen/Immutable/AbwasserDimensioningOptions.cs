/*
 * Bundles the settings for sizing a wastewater network into one immutable object. These are the
 * simultaneity choices with their default id, the default runoff coefficient id, the rainwater and
 * section options, the fill and pressure limits, and switches for logging and inflow conditions.
 * The constructor only assigns values. Just three arguments are null-checked; the nested option
 * objects may be null. Equals and GetHashCode throw, so instances cannot be compared or used in
 * hash-based collections.
 */
using System;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;

namespace Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable
{
    [Serializable]
    public class AbwasserDimensioningOptions : IImmutableOptions
    {
        #region Constructors

        public AbwasserDimensioningOptions(TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen, GleichzeitigkeitOptionen[] gleichzeitigkeiten, string defaultGleichzeitigkeitsId,
            bool hebeAnlagenGleichzeitigkeitNachNorm, string defaultAbflussbeiwertId, RegenwasserOptionen regenwasserOptionen, AbwasserTeilstreckenOptionen abwasserTeilstreckenOptionen,
            Verhältnis nutzungsArtenFaktor, Verhältnis minimalerFüllungsgrad, DruckVerlust maxDruckUnterschreitung, DruckVerlust maxDruckÜberschreitung, bool positiverRestdruckUngünstigstenFließweg, 
            bool dimensionierungLoggen, bool anlaufBedingungAlsRohrFilter, bool anlaufBedingungDurchSimulation, bool rohrverjüngungInEinzelanschluss)
        {
            TeilstreckenTypSpezifischeOptionen   = teilstreckenTypSpezifischeOptionen;
            // The array reference is stored as passed. Later changes to the caller's array
            // therefore show through this property.
            Gleichzeitigkeiten                   = gleichzeitigkeiten ?? throw new ArgumentNullException(nameof(gleichzeitigkeiten));
            // An empty string passes this check; only null is rejected.
            DefaultGleichzeitigkeitsId           = defaultGleichzeitigkeitsId ?? throw new ArgumentNullException(nameof(defaultGleichzeitigkeitsId));
            HebeAnlagenGleichzeitigkeitNachNorm  = hebeAnlagenGleichzeitigkeitNachNorm;
            DefaultAbflussbeiwertId              = defaultAbflussbeiwertId ?? throw new ArgumentNullException(nameof(defaultAbflussbeiwertId));
            RegenwasserOptionen                  = regenwasserOptionen;
            AbwasserTeilstreckenOptionen         = abwasserTeilstreckenOptionen;
            NutzungsArtenFaktor                  = nutzungsArtenFaktor;
            MinimalerFüllungsgrad                = minimalerFüllungsgrad;
            MaxDruckUnterschreitung              = maxDruckUnterschreitung;
            MaxDruckÜberschreitung               = maxDruckÜberschreitung;
            PositiverRestdruckUngünstigstenFließweg = positiverRestdruckUngünstigstenFließweg;
            DimensionierungLoggen                = dimensionierungLoggen;
            AnlaufBedingungAlsRohrFilter         = anlaufBedingungAlsRohrFilter;
            AnlaufBedingungDurchSimulation       = anlaufBedingungDurchSimulation;
            RohrverjüngungInEinzelanschluss      = rohrverjüngungInEinzelanschluss;
        }

        #endregion

        #region Public Properties

        public GleichzeitigkeitOptionen[] Gleichzeitigkeiten { get; }
        public string DefaultGleichzeitigkeitsId { get; }
        public bool HebeAnlagenGleichzeitigkeitNachNorm { get; }
        /// <summary>
        /// Like DefaultGleichzeitigkeitsId, this is a plain id string. Nothing in this class checks
        /// it against a list of known coefficients.
        /// </summary>
        public string DefaultAbflussbeiwertId { get; }

        /// <summary>
        /// Dieser Faktor wird vom Bundesverband HKI Heiz- und Kühltechnik vorgegeben.
        /// Default-Wert: 70%.
        /// </summary>
        public Verhältnis NutzungsArtenFaktor { get; }

        /// <summary>
        /// A value with the same name also lives in AbwasserTeilstreckenOptionen. The two come from
        /// separate constructor arguments, and this class does not keep them in step.
        /// </summary>
        public Verhältnis MinimalerFüllungsgrad { get; }
        public DruckVerlust MaxDruckUnterschreitung { get; }

        public DruckVerlust MaxDruckÜberschreitung { get; }

        /// <summary>
        /// Gibt an, ob überhaupt berechnet wird ob es einen positiven Restdruck gibt.
        /// </summary>
        public bool PositiverRestdruckUngünstigstenFließweg { get; }

        public bool DimensionierungLoggen { get; }

        public bool AnlaufBedingungAlsRohrFilter { get; }

        public bool AnlaufBedingungDurchSimulation { get; }

        public bool RohrverjüngungInEinzelanschluss { get; }
        /// <summary>
        /// Read by AbwasserOptionen.GetTeilstreckenTypSpezifischeOption, which dereferences it
        /// without a null check.
        /// </summary>
        public TeilstreckenTypSpezifischeOptionen TeilstreckenTypSpezifischeOptionen { get; }

        public AbwasserTeilstreckenOptionen AbwasserTeilstreckenOptionen { get; }

        public RegenwasserOptionen RegenwasserOptionen { get; }

        #endregion

        #region Overrides

        /// <summary>
        /// Throws on every call, even when obj is this same instance. Anything that calls Equals on
        /// these objects fails with ArgumentException, such as List.Contains, IndexOf or LINQ
        /// Distinct.
        /// </summary>
        public override bool Equals(object obj)
        {
            throw new ArgumentException($"{GetType()} kann nicht verglichen werden.");
        }

        /// <summary>
        /// Also throws, so inserting an instance into a HashSet or using it as a Dictionary key
        /// fails at once.
        /// </summary>
        public override int GetHashCode()
        {
            throw new ArgumentException($"{GetType()} kann nicht verglichen werden.");
        }

        #endregion
    }
}
