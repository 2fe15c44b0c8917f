/*
 * Immutable pair of a reference-quantity value and the specific demand belonging to it, both set
 * once in the constructor.
 */
using System;

namespace Talrovel.KTS.Contracts.Options.Model.BedarfsProfile
{
    [Serializable]
    public class SpezifischerBedarfWertePaar
    {
        public SpezifischerBedarfWertePaar(double bezugsGroesse, double bedarf)
        {
            BezugsGroesse = bezugsGroesse;
            Bedarf = bedarf;
        }

        public double Bedarf { get; }

        public double BezugsGroesse { get; }
    }
}
