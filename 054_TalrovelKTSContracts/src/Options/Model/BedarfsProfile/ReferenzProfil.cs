/*
 * Demand profile that adds a daily-demand range, minimum and maximum, to the name, description and
 * intervals kept by its base. All values are set once in the constructor.
 */
using System;

namespace Talrovel.KTS.Contracts.Options.Model.BedarfsProfile
{
    [Serializable]
    public class ReferenzProfil : BedarfsProfil
    {
        public ReferenzProfil(string name, string beschreibung, BedarfsIntervall[] bedarfsIntervalle, double tagesBedarfMinimum, double tagesBedarfMaximum) : base(name, beschreibung, bedarfsIntervalle)
        {
            TagesBedarfMinimum = tagesBedarfMinimum;
            TagesBedarfMaximum = tagesBedarfMaximum;
        }
        public double TagesBedarfMaximum { get; }
        public double TagesBedarfMinimum { get; }
    }
}
