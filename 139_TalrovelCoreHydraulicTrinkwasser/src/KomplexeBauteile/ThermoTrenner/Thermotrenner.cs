/*
 * An abstract three-connection branch whose consumer branch is the installed part at index 2. That
 * segment is also the representative. Its external connection takes no adapters and its first
 * connection is typed Streckstück. Subclasses supply only the branch and through-flow resistance
 * codes.
 */
using System;
using System.Linq;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.ThermoTrenner
{
    [Serializable]
    public abstract class Thermotrenner : VerzweigungMit3Anschlüssen, IVerzweigungMitVerbraucherAmAbzweig
    {
        public override int IndexVonAbzweig { get { return 2; } }

        /// <summary>
        /// Copies Einbauteile to an array on each call and takes the element at IndexVonAbzweig
        /// (2), so at least three segments must exist.
        /// </summary>
        public VerzweigungsSegment VerbraucherSegment { get { return Einbauteile.ToArray()[IndexVonAbzweig]; } }

        public abstract EinzelwiderstandsKurzzeichen AbgangsEinzelwiderstandsKurzzeichen { get; }
        public abstract EinzelwiderstandsKurzzeichen DurchgangsEinzelwiderstandsKurzzeichen { get; }

        protected Thermotrenner()
        {
            // Runs after the base constructor, whose segments must already exist for this lookup
            // to succeed.
            VerbraucherSegment.ExternerAnschluss.CanHaveAdapters = false;
            VerbraucherSegment.Anschluss1.Anschlusstyp = Anschlusstyp.Streckstück;
        }

        public override Einbauteil Repräsentant { get { return VerbraucherSegment; } }
    }
}
