/*
 * Declares the three wastewater system kinds and, in the results namespace, the downpipe
 * ventilation kinds, whose Description attributes match the member names.
 */
using System.ComponentModel;

namespace Talrovel.Core.Hydraulic.Abwasser.Model
{
    public enum AbwassersystemTyp
    {
        Freispiegel,
        Druckentwässerung,
        Vakuum,
    }
}

namespace Talrovel.Core.Hydraulic.Abwasser.Ergebnisse
{
    public enum FallleitungsBelüftungsTyp
    {
        [Description("Unbelüftet")]
        Unbelüftet,

        [Description("Hauptlüftung")]
        Hauptlüftung,

        [Description("Nebenlüftung")]
        Nebenlüftung
    }
}
