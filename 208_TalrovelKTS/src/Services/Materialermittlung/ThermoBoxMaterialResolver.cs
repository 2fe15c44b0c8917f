/*
 * Placement rule that finds a thermo box row in tblThermoBox by maker and article number, and adds
 * the same two fixed accessory articles for every box.
 */
namespace Talrovel.KTS.Services.Materialermittlung
{
    using System.Collections.Generic;
    using Talrovel.Common.Domaintypes;
    using Talrovel.KTS.Database;
    using Talrovel.KTS.ObjectModel;
    using Talrovel.KTS.Material.Contracts;
    using Talrovel.KTS.Material.Services.ProductPlacement;

    public class ThermoBoxMaterialResolver : ProductPlacementRule<IThermoBox>
    {
        #region private members
        private const string TableName = "tblThermoBox";
        /// <summary>
        /// The ? placeholders are filled in order from GetSqlParameterValues, so Hersteller must
        /// come first, then ArtikelNr.
        /// </summary>
        private const string WhereClause = @"WHERE Hersteller=? AND ArtikelNr=? LIMIT 1";
        
        #endregion

        public ThermoBoxMaterialResolver() : base(TableName, WhereClause)
        {
        }
        
        protected override object[] GetSqlParameterValues(IThermoBox bauteil)
        {
            var value = new object[] { bauteil.Hersteller, bauteil.ArtikelNr };
            return value;
        }
      
        protected override IEnumerable<ProductId> GetZubehörArtikel(IThermoBox bauteil)
        {
            // The same two articles are returned for every box; the parameter is not read.
            yield return new ProductId { Hersteller = "Telviro KTS", ArtikelNr = "955 03 020" };
            yield return new ProductId { Hersteller = "Telviro KTS", ArtikelNr = "955 02 001" };
        }
    }
}
