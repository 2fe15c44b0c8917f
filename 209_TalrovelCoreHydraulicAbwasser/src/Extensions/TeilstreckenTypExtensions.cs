/*
 * Classifies wastewater segment types. Two checks on nullable types return false for null, because
 * null equals no listed type. The validity check first tests the type against the medium, then
 * accepts connection lines outright, and finally requires that the type be a ground-line type
 * exactly when the segment is buried.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Extensions
{
    public static class TeilstreckenTypExtensions
    {
        public static bool IstFallleitungOderVerzug(this TeilstreckenTyp? teilstreckenTyp)
        {
            return teilstreckenTyp == TeilstreckenTyp.Abwasser.Fallleitung ||
                   teilstreckenTyp == TeilstreckenTyp.Abwasser.Fallleitungsverzug;
        }

        public static bool IstKanalOderGrundleitung(this TeilstreckenTyp? teilstreckenTyp)
        {
            return teilstreckenTyp == TeilstreckenTyp.Abwasser.Kanal ||
                   teilstreckenTyp == TeilstreckenTyp.Abwasser.Grundleitung;
        }

        /// <summary>
        /// Checks the medium first; a connection line (single or collecting) is then accepted regardless of burial, while
        /// every other type must be a ground-line type exactly when it is buried.
        /// </summary>
        public static bool IsValidTeilstreckenTyp(this TeilstreckenTyp.Abwasser teilstreckenTyp, Medium medium, bool istErdverlegt)
        {
            if (!TeilstreckenTypMediumValidator.IsValidTeilstreckenTyp(teilstreckenTyp, medium))
            {
                return false;
            }

            // Connection lines pass whether or not they are buried, so the burial rules below
            // never apply to them.
            if (teilstreckenTyp == TeilstreckenTyp.Abwasser.Einzelanschlussleitung || teilstreckenTyp == TeilstreckenTyp.Abwasser.Sammelanschlussleitung)
            {
                return true;
            }

            // The list is taken once, so both checks below use the same set of ground-line types.
            var alleGrundleitungsTypen = TeilstreckenTyp.AlleGrundleitungsTeilstreckenTypen.ToArray();
            // A buried segment with a non-ground-line type is rejected.
            if (istErdverlegt && !alleGrundleitungsTypen.Contains(teilstreckenTyp))
            {
                return false;
            }

#pragma warning disable S1066 // Collapsible "if" statements should be merged
            // Example: a ground-line type on a segment that is not buried is rejected here.
            if (!istErdverlegt && alleGrundleitungsTypen.Contains(teilstreckenTyp))
#pragma warning restore S1066 // Collapsible "if" statements should be merged
            {
                return false;
            }

            return true;
        }
    }
}
