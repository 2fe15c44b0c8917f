/*
 * Translates single-resistance short codes into internal fitting categories through one shared
 * lookup table and, for the five elbow codes, into a bend angle in degrees. The two public methods
 * don't call each other: a caller that wants both the category and the angle of an elbow asks each
 * one with the same code. The elbow entries in the table and the cases in the angle switch list
 * the same five codes, so a code added to one should be checked against the other. The table is
 * built once, when the class is first used, and is only read afterwards.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System.Collections.Generic;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Services
{
    // VDI 3805: Blatt 2 (Einleitung) = Schematische und Vereinfachte Darstellung von Formstücken
    // VDI 3805: Blatt 14 (Einleitung) = Beschreibende Merkmale von Druckverlusten in Formstücken Liste ECA
    // VDI 3805: digital Blatt 1000: Tabelle 2 - Alphaneumerischer Einzelwiderstandscode - Beimessung von Einzelwiderständen im Blatt 1000
    internal static class SingleResistorCodeToFittingTypeService
    {
        /// <summary>
        /// A collection initializer calls Add for each pair, so listing a code twice throws while
        /// the class is being initialized, and every member of the class then fails. Several codes
        /// share one category, so a category can't be turned back into a single code; for example,
        /// all seven A2 codes give Geneigter_Hosenabzweig.
        /// </summary>
        internal static Dictionary<EinzelwiderstandsKurzzeichen, FittingType> KurzzeichenToFittingTypeMapping = new Dictionary<EinzelwiderstandsKurzzeichen, FittingType>
        {
            // Bögen
            { EinzelwiderstandsKurzzeichen.BogenRe1E2A  , FittingType.GeschweisterBogen },
            { EinzelwiderstandsKurzzeichen.BogenRe1E11A , FittingType.GeschweisterBogen },
            { EinzelwiderstandsKurzzeichen.BogenRe2E3A  , FittingType.GeschweisterBogen },
            { EinzelwiderstandsKurzzeichen.BogenRe2E13A , FittingType.GeschweisterBogen },
            { EinzelwiderstandsKurzzeichen.BogenRe2E14A , FittingType.GeschweisterBogen },
            // Abzweige Blatt 29
            { EinzelwiderstandsKurzzeichen.FormstueckA1T2A, FittingType.RechtwinkliegerAbzweig },
            { EinzelwiderstandsKurzzeichen.FormstueckA1T3A, FittingType.RechtwinkliegerAbzweig },
            { EinzelwiderstandsKurzzeichen.FormstueckA2T4A, FittingType.Geneigter_Hosenabzweig },
            { EinzelwiderstandsKurzzeichen.FormstueckA2T5A, FittingType.Geneigter_Hosenabzweig },
            { EinzelwiderstandsKurzzeichen.FormstueckA2T6A, FittingType.Geneigter_Hosenabzweig },
            { EinzelwiderstandsKurzzeichen.FormstueckA2T7A, FittingType.Geneigter_Hosenabzweig },
            { EinzelwiderstandsKurzzeichen.FormstueckA2T8A, FittingType.Geneigter_Hosenabzweig },
            { EinzelwiderstandsKurzzeichen.FormstueckA2T9A, FittingType.Geneigter_Hosenabzweig },
            { EinzelwiderstandsKurzzeichen.FormstueckA2T10A, FittingType.Geneigter_Hosenabzweig },
            { EinzelwiderstandsKurzzeichen.FormstueckA4T11A, FittingType.Schraegabzweig },
            { EinzelwiderstandsKurzzeichen.FormstueckA4T12A, FittingType.Schraegabzweig },
            { EinzelwiderstandsKurzzeichen.FormstueckA4T13A, FittingType.Schraegabzweig },
            { EinzelwiderstandsKurzzeichen.FormstueckA6T14A, FittingType.YBranch },
            { EinzelwiderstandsKurzzeichen.FormstueckA6T15A, FittingType.YBranch },
            { EinzelwiderstandsKurzzeichen.FormstueckA98T16I, FittingType.Miscellaneous },
            { EinzelwiderstandsKurzzeichen.FormstueckB2T17A, FittingType.SymmetrischerHosenabzweig },
            { EinzelwiderstandsKurzzeichen.FormstueckB2T18A, FittingType.SymmetrischerHosenabzweig },
            { EinzelwiderstandsKurzzeichen.FormstueckC1T19A, FittingType.Rundrohrstutzen },
            // Abzweige and Endschaldämpfer Blatt 44
            { EinzelwiderstandsKurzzeichen.FormstückCT20A, FittingType.StirnwandfoermigerAuslassStreng },
            { EinzelwiderstandsKurzzeichen.FormstückCT21A, FittingType.Rohrstutzenauslass },
            { EinzelwiderstandsKurzzeichen.FormstueckT22A, FittingType.Rohrstutzenauslass },
            { EinzelwiderstandsKurzzeichen.FormstueckT23A, FittingType.Schraegabzweig },
            { EinzelwiderstandsKurzzeichen.FormstueckT24I, FittingType.Miscellaneous },
            { EinzelwiderstandsKurzzeichen.FormstueckT25I, FittingType.Miscellaneous },
            { EinzelwiderstandsKurzzeichen.EndschalldaempferT26A, FittingType.Miscellaneous },
            { EinzelwiderstandsKurzzeichen.VentilatorauslassT27A, FittingType.Miscellaneous },
            { EinzelwiderstandsKurzzeichen.GitterT28A, FittingType.Miscellaneous },
            { EinzelwiderstandsKurzzeichen.FormstueckT32A, FittingType.Miscellaneous },
            { EinzelwiderstandsKurzzeichen.FormstückCT33A, FittingType.Miscellaneous },
            { EinzelwiderstandsKurzzeichen.GitterCT34A, FittingType.Miscellaneous },
        };

        /// <summary>
        /// Gives only the category; the bend angle of an elbow comes from GetAngleByKurzzeichen.
        /// </summary>
        public static FittingType? GetFittingTypeByKurzzeichen(EinzelwiderstandsKurzzeichen kurzzeichen)
        {
            // A code without an entry in the table gives null.
            if (KurzzeichenToFittingTypeMapping.TryGetValue(kurzzeichen, out var fitting))
                return fitting;
            return null;
        }

        /// <summary>
        /// Returns an angle only for the five elbow codes, which are exactly the codes the table
        /// maps to GeschweisterBogen. Every branch, outlet, grille and silencer code falls to the
        /// default case and gives null, so null means the code has no bend angle.
        /// </summary>
        public static Winkel? GetAngleByKurzzeichen(EinzelwiderstandsKurzzeichen kurzzeichen)
        {
            switch (kurzzeichen)
            {
                // The cases map codes to angles one by one, with no formula between code and
                // angle. For example, BogenRe2E3A gives Winkel.FromGrad(45.0) and BogenRe1E11A
                // gives 70 degrees.
                case EinzelwiderstandsKurzzeichen.BogenRe1E2A:
                    return Winkel.FromGrad(90.0);
                case EinzelwiderstandsKurzzeichen.BogenRe1E11A:
                    return Winkel.FromGrad(70.0);
                case EinzelwiderstandsKurzzeichen.BogenRe2E3A:
                    return Winkel.FromGrad(45.0);
                case EinzelwiderstandsKurzzeichen.BogenRe2E13A:
                    return Winkel.FromGrad(30.0);
                case EinzelwiderstandsKurzzeichen.BogenRe2E14A:
                    return Winkel.FromGrad(15.0);

                // Also reached by any code with a category in the table that is not one of these
                // five elbows.
                default:
                    return null;
            }
        }
    }
}
