/*
 * Specific demand as Faktor times the natural logarithm of the reference size plus Offset. For
 * example, Faktor -10 and Offset 100 at size 100 give about 53.95.
 */
using System;
using Talrovel.KTS.Contracts.Options.Model.BedarfsProfile;

namespace Talrovel.KTS.Extensions.Utility
{
    public sealed class SpezifischeBedarfFunktion : ISpezifischeBedarfsErmittlung
    {
        public SpezifischeBedarfFunktion(double faktor, double offset)
        {
            Faktor = faktor;
            Offset = offset;
        }

        public double Faktor { get; }
        public double Offset { get; }

        public double GetSpezifischenBedarfInLtrProBezugMalTag(double bezugsGroesse)
        {
            return Faktor * Math.Log(bezugsGroesse) + Offset;
        }
    }
}
