/*
 * Holds an immutable record of one drainage area: its unique label, its area, the runoff
 * coefficient id and name, the Cm value, and whether it is a Freifläche. AbflusswirksameFläche is
 * derived from the stored values on each read. ToString formats the label, Cm and area for display
 * through the global globalizers.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;
using System;
namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenrückhalteräume
{
    [Serializable]
    public class EntwässerungsflächenDetails
    {
        public string EindeutigeBezeichnungEntwässerungsfläche { get; }

        public Fläche Fläche { get; }

        public string AbflussBeiwertId { get; }

        public string AbflussBeiwertName { get; }

        public Verhältnis MittlererAbflussbeiwertCm { get; }

        public bool IstFreifläche { get; }

        /// <summary>
        /// This is recomputed on every access as Fläche times the raw Cm value. For example, 200 m²
        /// with a Cm of 0.8 gives 160 m².
        /// </summary>
        public Fläche AbflusswirksameFläche { get { return Fläche * MittlererAbflussbeiwertCm.Value; } }

        public EntwässerungsflächenDetails(string eindeutigeBezeichnungEntwässerungsfläche, Fläche fläche,
            string abflussBeiwertId, string abflussBeiwertName, Verhältnis mittlererAbflussbeiwertCm, bool istFreifläche)
        {
            EindeutigeBezeichnungEntwässerungsfläche = eindeutigeBezeichnungEntwässerungsfläche;
            Fläche = fläche;
            AbflussBeiwertId = abflussBeiwertId;
            // When no name is passed, the id doubles as the display name, so AbflussBeiwertName is
            // null only if both arguments are null.
            AbflussBeiwertName = abflussBeiwertName ?? abflussBeiwertId;
            MittlererAbflussbeiwertCm = mittlererAbflussbeiwertCm;
            IstFreifläche = istFreifläche;
        }

        public override string ToString()
        {
            return EindeutigeBezeichnungEntwässerungsfläche + ": Cm=" + VerhältnisCmProMeterGlobalizer.Global.GetDisplayString(MittlererAbflussbeiwertCm)
                + ", " + FlächeM2Globalizer.Global.GetDisplayString(Fläche);
        }
    }
}
