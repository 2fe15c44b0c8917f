/*
 * Usage type whose peak flow follows a power law in the summed flow, with factor, exponent and
 * subtrahend as public settings. It adds only these three numbers, a text form of the formula, and
 * a Clone that copies them together with the inherited identity and naming values.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.OptionConverter.Trinkwasser.Model
{
    /// <summary>
    ///     Für den Volumenstrom nach DIN1988 sind verschiedene Berechnungsgrundlagen möglich.
    ///     DIN 1988-200:2012-05  5.3
    ///     Berechnung mannigfaltiger Verbrauchs- und Druckverhältnisse z. B. in der Trinkwasser Installation in Hochhäusern oder
    ///     in
    ///     DV-Anlagen ND3 (Potenziell). Das Berechnungsergebnis ist ggf. über den gesamten Berechnungsbereich zu korrigieren.
    ///     Diesem Berechnungsverfahren liegt die Potenzbeziehung zugrunde:
    ///     y = a * x^b – c
    ///     y = Spitzenvolumenstrom
    ///     x = Gleichzeitigkeitssummenvolumenstrom
    ///     [Fachinformation Trinkwasser, Abwasser, Gas Berechnungsart des Spitzenvolumenstroms, Seite 12]
    /// </summary>
    [Serializable]
    public class NutzungsartNachDin : Nutzungsart
    {
        /// <summary>
        ///     Exponent in y = a * x^b - c
        /// </summary>
        /// <remarks>
        ///     In DIN als Formel bezeichnet, in FI1_TAG als Exponent
        /// </remarks>
        public double ExponentB { get; set; }

        /// <summary>
        ///     Faktor in y = a * x^b - c
        /// </summary>
        /// <remarks>
        ///     In DIN als Formel bezeichnet wird, als FI1_TAG als Faktor
        /// </remarks>
        public double FaktorA { get; set; }

        /// <summary>
        /// Each coefficient prints with two decimals in the current culture; for example, A=2,
        /// B=0.5 and C=1 give "y = 2.00 * x ^ 0.50 - 1.00".
        /// </summary>
        public override string FormelString => $"y = {FaktorA:F2} * x ^ {ExponentB:F2} - {SubtrahentC:F2}";

        /// <summary>
        ///     Subtrahend in y = a * x^b - c
        /// </summary>
        public double SubtrahentC { get; set; }

        /// <summary>
        /// Name and Description are copied through their getters, so the clone stores the resolved
        /// fallback text. A clone of an unnamed type therefore keeps the old id as its name, even
        /// if its own id changes later.
        /// </summary>
        public override Nutzungsart Clone()
        {
            return new NutzungsartNachDin
                   {
                       Description = Description,
                       IsStandardNutzungsart = IsStandardNutzungsart,
                       Name = Name,
                       NutzungsartId = NutzungsartId,
                       ExponentB = ExponentB,
                       FaktorA = FaktorA,
                       SubtrahentC = SubtrahentC
                   };
        }
    }
}
