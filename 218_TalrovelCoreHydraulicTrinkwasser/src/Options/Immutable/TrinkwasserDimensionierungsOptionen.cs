/*
 * Bundles the switches and values used when sizing drinking-water pipes: logging and visualisation
 * flags, the sizing factor, checks for pressure loss, velocity and reductions, and pump counts for
 * booster units. It also holds nominal-size and circulation settings and per-medium velocity
 * limits. All values are set once by the constructor and exposed through get-only properties.
 * Lookups go from medium to section type: GetTeilstreckenOptionen first picks the MediumOptionen
 * entry for the medium, then the section options whose type string matches.
 * GetDimensionierungsFaktor applies the configured factor only to media other than PWC and heating
 * return.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Model.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable
{
    [Serializable]
    public class TrinkwasserDimensionierungsOptionen
    {
        public const int DefaultKaltwasserKühlerAustrittsTemperatur = 15;

        public const double MaxFactor = 200;

        /// <summary>
        /// Stores each argument as given. The arrays are kept by reference, so MediumOptionen must
        /// hold every medium later passed to GetTeilstreckenOptionen, or the lookup throws.
        /// </summary>
        public TrinkwasserDimensionierungsOptionen(bool dimensionierungLoggen, bool istDimensionierungsVisualisierungAktiv, Verhältnis dimensionierungsFaktor, bool dimensionierungsFaktorBerücksichtigen, bool druckVerlusteDurchTstückeBerücksichtigen, bool druckVerlustÜberprüfen, bool dynamischerDimensionierungsFaktor, FließwegLängeMitRWertOptionen[] entnahmeFließwegLängenMitRWert, bool erlaubeUnterdimensionierungFallsBestMatch, bool festgelegteTeilstreckenMitRealDruckRechnen, bool fließGeschwindigkeitÜberprüfen, MediumOptionen[] mediumOptionen, bool nennweitenVerjüngungÜberprüfen, int anzahlPumpenInDruckErhöhungsAnlagen, int anzahlReservepumpenInDruckErhöhungsAnlagen, NennweitenBerechnungsOptionen nennweitenBerechnungsOptionen, ZirkulationsDimensionierungsOptionen pwhImZirkulationsDimensionierungsOptionen, ZirkulationsDimensionierungsOptionen pwcImZirkulationsDimensionierungsOptionen, bool normVolumenströmeVerwenden)
        {
            DimensionierungLoggen = dimensionierungLoggen;
            IstDimensionierungsVisualisierungAktiv = istDimensionierungsVisualisierungAktiv;
            DimensionierungsFaktor = dimensionierungsFaktor;
            DimensionierungsFaktorBerücksichtigen = dimensionierungsFaktorBerücksichtigen;
            DruckVerlusteDurchTstückeBerücksichtigen = druckVerlusteDurchTstückeBerücksichtigen;
            DruckVerlustÜberprüfen = druckVerlustÜberprüfen;
            DynamischerDimensionierungsFaktor = dynamischerDimensionierungsFaktor;
            EntnahmeFließwegLängenMitRWert = entnahmeFließwegLängenMitRWert;
            ErlaubeUnterdimensionierungFallsBestMatch = erlaubeUnterdimensionierungFallsBestMatch;
            FestgelegteTeilstreckenMitRealDruckRechnen = festgelegteTeilstreckenMitRealDruckRechnen;
            FließGeschwindigkeitÜberprüfen = fließGeschwindigkeitÜberprüfen;
            MediumOptionen = mediumOptionen;
            NennweitenVerjüngungÜberprüfen = nennweitenVerjüngungÜberprüfen;
            AnzahlPumpenInDruckErhöhungsAnlagen = anzahlPumpenInDruckErhöhungsAnlagen;
            AnzahlReservepumpenInDruckErhöhungsAnlagen = anzahlReservepumpenInDruckErhöhungsAnlagen;
            NennweitenBerechnungsOptionen = nennweitenBerechnungsOptionen;
            PwhImZirkulationsDimensionierungsOptionen = pwhImZirkulationsDimensionierungsOptionen;
            PwcImZirkulationsDimensionierungsOptionen = pwcImZirkulationsDimensionierungsOptionen;
            NormVolumenströmeVerwenden = normVolumenströmeVerwenden;
        }

        /// <summary>
        /// Die Anzahl von Pumpen die in Druckerhöhungsanlagen verwendet werden (ohne Reservepumpe).
        /// </summary>
        public int AnzahlPumpenInDruckErhöhungsAnlagen { get; }

        /// <summary>
        /// Die Anzahl von Reservepumpen die in Druckerhöhungsanlagen verwendet werden.
        /// </summary>
        public int AnzahlReservepumpenInDruckErhöhungsAnlagen { get; }

        public bool DimensionierungLoggen { get; }

        /// <summary>
        /// Read by GetDimensionierungsFaktor for every medium except PWC and
        /// WärmeversorgungRücklauf.
        /// </summary>
        public Verhältnis DimensionierungsFaktor { get; }

        public bool DimensionierungsFaktorBerücksichtigen { get; }

        public bool DruckVerlusteDurchTstückeBerücksichtigen { get; }

        /// <summary>
        /// Soll ein zu hoher Betriebsüberdruck zu einer Warnung führen?
        /// </summary>
        public bool DruckVerlustÜberprüfen { get; }

        public bool DynamischerDimensionierungsFaktor { get; }

        public FließwegLängeMitRWertOptionen[] EntnahmeFließwegLängenMitRWert { get; }

        /// <summary>
        /// Wenn ein besserer DN gefunden wird, soll es erlaubt werden eine Unterdimensionierung zu akzeptieren?
        /// </summary>
        public bool ErlaubeUnterdimensionierungFallsBestMatch { get; }

        public bool FestgelegteTeilstreckenMitRealDruckRechnen { get; }

        /// <summary>
        /// Optionswert für Geschwindigkeitsprüfung.
        /// </summary>
        public bool FließGeschwindigkeitÜberprüfen { get; }

        public NennweitenBerechnungsOptionen NennweitenBerechnungsOptionen { get; }

        /// <summary>
        /// Ist die Dimensionierungs-Visualisierung aktiv?
        /// </summary>
        public bool IstDimensionierungsVisualisierungAktiv { get; }

        /// <summary>
        /// Searched by medium in GetMediumOptions. Only the first entry for a medium is ever used,
        /// so later duplicates have no effect.
        /// </summary>
        public MediumOptionen[] MediumOptionen { get; }

        /// <summary>
        /// Soll die Verjüngung bei nachfolgendem PWC bzw. PWH wieder aufgehoben werden?
        /// </summary>
        public bool NennweitenVerjüngungÜberprüfen { get; }

        public ZirkulationsDimensionierungsOptionen PwcImZirkulationsDimensionierungsOptionen { get; }

        public bool NormVolumenströmeVerwenden { get; }

        public ZirkulationsDimensionierungsOptionen PwhImZirkulationsDimensionierungsOptionen { get; }

        /// <summary>
        /// The result depends only on the medium; DimensionierungsFaktorBerücksichtigen and
        /// DynamischerDimensionierungsFaktor are not consulted here.
        /// </summary>
        public Verhältnis GetDimensionierungsFaktor(Medium fließwegMedium)
        {
            // Example: with a configured factor of 80 %, PWH gets 80 % while PWC and heating
            // return always get 100 %.
            if (fließwegMedium == Medium.PWC || fließwegMedium == Medium.WärmeversorgungRücklauf)
                return Verhältnis.FromProzent(100);

            return DimensionierungsFaktor;
        }

        /// <summary>
        /// Resolves in two steps, medium first and then section type. If either the medium or the
        /// type string has no entry, First throws InvalidOperationException, so the options must
        /// cover every combination requested.
        /// </summary>
        public TeilstreckenTypDimensionierungOptionen GetTeilstreckenOptionen(TeilstreckenTyp typ, Medium medium)
        {
            // Matches by ordinal, case-sensitive string equality against
            // TeilstreckenTyp.WertAlsString, and takes the first hit in array order.
            return GetMediumOptions(medium).Options.First(teilstreckenOptions => teilstreckenOptions.TeilstreckenTypAsString == typ.WertAlsString);
        }

        private MediumOptionen GetMediumOptions(Medium medium)
        {
            // Returns the first matching entry in array order; an empty array or a missing medium
            // throws.
            return MediumOptionen.First(mediumOptions => mediumOptions.Medium == medium);
        }
    }
}
