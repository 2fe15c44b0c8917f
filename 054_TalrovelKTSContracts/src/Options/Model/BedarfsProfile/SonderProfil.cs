/*
 * Demand profile that adds one reference-quantity value to the base name, description and
 * intervals, with everything fixed at construction.
 */
using System;

namespace Talrovel.KTS.Contracts.Options.Model.BedarfsProfile
{
    [Serializable]
    public class SonderProfil : BedarfsProfil
    {
        public SonderProfil(string name, string beschreibung, double bezugsgroesseWert, BedarfsIntervall[] bedarfsIntervalle) : base(name, beschreibung, bedarfsIntervalle)
        {
            BezugsgroesseWert = bezugsgroesseWert;
        }
        public double BezugsgroesseWert { get; }
    }
}
