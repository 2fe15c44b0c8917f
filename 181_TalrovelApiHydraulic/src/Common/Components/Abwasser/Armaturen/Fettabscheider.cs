/*
 * Describes a grease separator as a sealed component with one extra value, its nominal size NS in
 * l/s. Both constructors set that value after the base part is built, either from separate shared
 * fields or from ComponentData.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;
using System;

namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen
{
    /// <summary>
    /// Material "Fettabscheider" (2014-11-05)
    /// Abschreibungsgruppie "7.12.2.7"
    /// xsd Abschnitt "1.7.12.3.1"
    /// </summary>
    [Serializable]
    public sealed class Fettabscheider : Component
    {
        public Fettabscheider(double nenngrößens, ArticleNumber artikelnummer,
            String ausgelegterartikel, CadHandle bauteilhandle, String bauteilid, String bauteilklasse, String bauteilsymbol, ManufacturerId hersteller,
            String kurztext1, String kurztext2, Int32 nennweite, String produktlink, string ortsKennzeichnungsSystem)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            NenngrößeNs = nenngrößens;
        }

        public Fettabscheider(ComponentData.ComponentData componentdata, double nenngrößens) : base(componentdata)
        {
            NenngrößeNs = nenngrößens;
        }

        /// <summary>
        /// The value is shown with one decimal inside the Ns= template, so 4 appears as 4.0
        /// followed by the unit. It is stored as passed, with no range check.
        /// </summary>
        [ValueDescription("Nenngröße NS", Unit = "l/s", ValueFormat = "F1", Fullformat = "Ns={0}{unit}")]
        public Double NenngrößeNs { get; }
    }
}
