/*
 * Placement rule that picks the smallest tank cascade row whose volume covers the requested tank
 * volume, then lists the accessory articles of that tank's accessory set, read from KtsDatabase.
 */
namespace Talrovel.KTS.Services.Materialermittlung
{
    using System.Collections.Generic;
    using System.Linq;
    using Talrovel.KTS.Database;
    using Talrovel.KTS.ObjectModel;
    using Talrovel.Product.Contracts;
    using Talrovel.Product.Services.ProductPlacement;

    public class ThermoTankMaterialResolver : ProductPlacementRule<ThermoTank>
    {
        #region private members
        private const string TableName = "tblThermoTankKaskade";
        /// <summary>
        /// Picks the smallest sufficient volume: asking for 800 against rows of 500, 1000 and 1500
        /// selects 1000. A request above the largest volume matches no row.
        /// </summary>
        private const string WhereClause = @"WHERE Volumen>=@param0
                                        ORDER BY Volumen ASC
                                        LIMIT 1";

        #endregion

        public ThermoTankMaterialResolver() : base(TableName, WhereClause)
        {
        }

        protected override object[] GetSqlParameterValues(ThermoTank bauteil)
        {
            // Wir suchen den nächst größeren Tank der gewählt werden muss
            return new object[] { bauteil.Volumen };
        }

        protected override IEnumerable<ProductId> GetZubehörArtikel(ThermoTank bauteil)
        {
            // As an iterator, this method opens the context only when enumeration starts and
            // disposes it when enumeration ends.
            using (var database = new KtsDatabase())
            {
                // The article number must exist, and its tank must have an accessory set;
                // otherwise the next line throws.
                var thermoTank = database.tblThermoTank.Find(bauteil.ArtikelNr);
                // ToList loads the articles before anything is yielded.
                var zubehoerArtikel = thermoTank.tblZubehoerSet.tblZubehoerSetArtikel.ToList();
             
                foreach (var artikel in zubehoerArtikel)
                {
                    yield return new ProductId { ArtikelNr = artikel.ZubehoerArtikelNr, Hersteller = "Telviro", Anzahl = artikel.Menge };        
                }
            }
        }
    }
}
