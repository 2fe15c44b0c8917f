/*
 * Base for profiles scaled by building type, reference quantity and specific demand. Its identity
 * is the formatted EindeutigerName, which both Equals and GetHashCode use.
 */
using System;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Normiert
{
    public abstract class NormiertesBedarfsprofil : Bedarfsprofil
    {
        protected NormiertesBedarfsprofil() : base()
        {

        }

        public string BezugsgrößeBezeichnung { get; set; }
        public double BezugsgrößeWert { get; set; }
        /// <summary>
        /// For Hotel, 120, Betten and 45 this gives Hotel (120 Betten, 45.0 l/(B*d)), using the
        /// current culture's decimal mark.
        /// </summary>
        public override string EindeutigerName => string.Format("{0} ({1:F0} {2}, {3:F1} l/(B*d))", GebäudeTyp, BezugsgrößeWert, BezugsgrößeBezeichnung, SpezifischerBedarf);

        public string GebäudeTyp { get; set; }
        public double SpezifischerBedarf { get; set; }
        public override string TechnischeKurzBeschreibung => $"{BezugsgrößeWert:F0} {BezugsgrößeBezeichnung}";

        /// <summary>
        /// Because the text rounds to one decimal, 44.99 and 45.01 compare equal. A reference and a
        /// special profile with the same values are equal too.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is NormiertesBedarfsprofil other && // Pattern Matching
            (EindeutigerName == null
                ? other.EindeutigerName == null
                : EindeutigerName.Equals(other.EindeutigerName));

        public override int GetHashCode()
        {
            return EindeutigerName?.GetHashCode() ?? 0;
        }
    }
}
