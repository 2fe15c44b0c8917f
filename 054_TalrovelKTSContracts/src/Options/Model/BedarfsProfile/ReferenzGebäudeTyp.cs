/*
 * Building type with reference values: a valid range for the reference quantity, lower and upper
 * offsets and a formula text for specific demand, and a factor and base value for circulation.
 * Every value except the formula text is fixed at construction.
 */
using System;
using System.Diagnostics;

namespace Talrovel.KTS.Contracts.Options.Model.BedarfsProfile
{
    [Serializable]
    [DebuggerDisplay("ReferenzGebäudeTyp {Name}")]
    public class ReferenzGebäudeTyp : GebäudeTyp
    {
        /// <summary>
        /// The parameter order is not the assignment order: the minimum and maximum come right
        /// after the label and before the two offsets, and callers must pass them there.
        /// </summary>
        public ReferenzGebäudeTyp(string name, string bezugsgroesseBezeichnung, double bezugsgrößeMinimum, double bezugsgrößeMaximum, double spezifischerBedarfOffsetUnterGrenze, double spezifischerBedarfOffsetOberGrenze, string spezifischerBedarfFunktion, double zirkulationFaktor, double zirkulationGrundwert) : base(name, bezugsgroesseBezeichnung)
        {
            SpezifischerBedarfOffsetUnterGrenze = spezifischerBedarfOffsetUnterGrenze;
            SpezifischerBedarfOffsetOberGrenze = spezifischerBedarfOffsetOberGrenze;
            SpezifischerBedarfFunktion = spezifischerBedarfFunktion;
            ZirkulationFaktor = zirkulationFaktor;
            ZirkulationGrundwert = zirkulationGrundwert;
            BezugsgrößeMinimum = bezugsgrößeMinimum;
            BezugsgrößeMaximum = bezugsgrößeMaximum;
        }
        /// <summary>
        /// This is the only settable property, so the formula text can be replaced later while the
        /// numbers stay fixed.
        /// </summary>
        public string SpezifischerBedarfFunktion { get; set; }
        public double SpezifischerBedarfOffsetOberGrenze { get; }
        public double SpezifischerBedarfOffsetUnterGrenze { get; }
        public double ZirkulationFaktor { get; }
        public double ZirkulationGrundwert { get; }
        public double BezugsgrößeMinimum { get; }
        public double BezugsgrößeMaximum { get; }
    }
}
