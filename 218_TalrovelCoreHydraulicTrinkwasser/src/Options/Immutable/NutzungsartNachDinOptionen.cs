/*
 * Describes a usage type whose peak flow is derived from the summed flow by the power law FaktorA
 * · x^ExponentB − SubtrahentC, with x in litres per second. It also returns that formula as text
 * for display.
 */
using System;
using Talrovel.Common.Domaintypes.Calculations;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Bedarfsermittlung;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable
{
    [Serializable]
    public class NutzungsartNachDinOptionen : NutzungsartOptionen
    {
        public double FaktorA { get; }
        public double ExponentB { get; }
        public double SubtrahentC { get; }

        public NutzungsartNachDinOptionen(string nutzungsartId, bool isStandardNutzungsart, string name, string description, double faktorA, double exponentB, double subtrahentC) 
            : base(nutzungsartId, isStandardNutzungsart, name, description)
        {
            FaktorA = faktorA;
            ExponentB = exponentB;
            SubtrahentC = subtrahentC;
        }

        public override Volumenstrom BerechneSpitzenVolumenstrom(Volumenstrom summenVolumenstrom)
        {
            // A negative sum yields zero rather than being fed into the power law.
            if (summenVolumenstrom.InM3ProSec < 0)
                return Volumenstrom.Zero;

            // Below 0.2 l/s the sum is returned unchanged, so the formula only applies from 0.2
            // l/s upward.
            if (summenVolumenstrom < Volumenstrom.FromLtrProSek(0.2))
                return summenVolumenstrom;

            // Example with FaktorA 1, ExponentB 0.5, SubtrahentC 0 and a sum of 4 l/s: 1 · 4^0.5 −
            // 0 = 2 l/s, and Min keeps 2 because it is below 4.
            return DomainMath.Min(Volumenstrom.FromLtrProSek(FaktorA * Math.Pow(summenVolumenstrom.InLtrProSek, ExponentB) - SubtrahentC), summenVolumenstrom);
        }

        public override string GetFormelString()
        {
            return $"y = {FaktorA:F2} * x ^ {ExponentB:F2} - {SubtrahentC:F2}";
        }
    }
}
