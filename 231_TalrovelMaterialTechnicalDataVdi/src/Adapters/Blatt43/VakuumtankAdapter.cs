/*
 * Adapts VDI 3805 sheet 43 vacuum tank data to IVakuumtank. It adds a nominal volume in litres and
 * an outlet connection found by function A. The outlet joins the base connection data in the
 * connection list that the base class uses.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.DruckhalteEinrichtungen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.VDI3805.Blatt43.Records;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Anschlüsse;
using System.Collections.Generic;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt43
{
    public class VakuumtankAdapter : DruckhalteEinrichtungAdapter, IVakuumtank
    {

        public VakuumtankAdapter(DatanormLink datanormLink, Produktelementdaten bauteildaten)
            : base(datanormLink, bauteildaten)
        {
        }

        /// <summary>
        /// A stored 50 is read as 50 litres, and NennInhaltInLtr gives 50 back through Volumen.
        /// </summary>
        public Volumen NennInhalt => Volumen.FromLtr(Bauteildaten.Nenninhalt.Value);

        public double NennInhaltInLtr => NennInhalt.InLtr;

        private IGeometrieAnschlussDaten _ausgang;
        /// <summary>
        /// Uses GetAnschlussDaten rather than a Try lookup, so an outlet is expected to exist. The
        /// wrapper is cached after the first access.
        /// </summary>
        public IGeometrieAnschlussDaten Ausgang => _ausgang 
            ?? (_ausgang = new GeometrieAnschlussDatenAdapter(GetAnschlussDaten( AnschlussFunktion.A)));

        /// <summary>
        /// Always yields two entries, with the base connection first and the outlet second.
        /// </summary>
        protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
        {
            // Ergänzung der GrundAnschlussdaten um Ausgangdaten
            return new IGeometrieAnschlussDaten[] { AnschlussDaten, Ausgang};
        }



    }
}
