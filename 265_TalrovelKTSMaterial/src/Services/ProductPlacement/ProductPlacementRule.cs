using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.KTS.Material.Contracts;
using Talrovel.Material.TechnicalData.Exceptions;

namespace Talrovel.KTS.Material.Services.ProductPlacement
{
    /// <summary>
    /// Bildet die Basis-Klasse für die Merkmale-Suche. 
    /// Bereitet den Weg der Suche nach der Merkmale-Tabelle vor
    /// und nach der Bauteil-Merkmale-Suche.
    /// </summary>
    public abstract class ProductPlacementRule<T> : IProductPlacementRule
        where T : IBauteilMerkmale
    {
        #region Felder

        private readonly string _tableName;
        private readonly string _whereClause;

        #endregion
        #region Konstruktoren

        protected ProductPlacementRule(string tableName, string whereClause)
        {
            _tableName = tableName;
            _whereClause = whereClause;
            BauteilType = typeof(T);
        }

        #endregion
        #region Eigenschaften

        /// <summary>
        /// Der Datentyp der Bauteil-Merkmale die 
        /// über diese Regel ermittelt werden können.
        /// </summary>
        public Type BauteilType { get; set; }

        public ProductPlacementService ProductPlacementService { get; set; }

        #endregion
        #region Methoden

        /// <summary>
        /// Liefert die Werte der SQL-Parameter für die Suche nach dem Bauteil.
        /// </summary>
        /// <param name="bauteil"></param>
        protected abstract object[] GetSqlParameterValues(T bauteil);

        /// <summary>
        /// Findet den ersten Artikel, der über die Regel ermittelt wurde.
        /// </summary>
        /// <param name="bauteil"></param>
        public virtual ProductId FindProduct(IBauteilMerkmale bauteil)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Ermittelt alle Artikel die der Regel entsprechen. 
        /// Die Implementierung der Oberklasse kann gleich verwendet werden
        /// für ihre Ableitungen, denen sowohl die Parameter des Merkmales
        /// als auch die Parameter der Suche nach dem Bauteil-Merkmal bekannt sind.
        /// </summary>
        /// <param name="bauteil"></param>
        public virtual IEnumerable<ProductId> FindProducts(IBauteilMerkmale bauteil)
        {
            return GetProducts((T)bauteil).ToList();
        }
        /// <summary>
        /// Rufe die Regel zum Ermitteln des Artikels/der Artikel auf.
        /// Sollte in den abgeleiteten Klassen überschrieben werden,
        /// die die Tabellen- und Suchnamen vorhalten.
        /// </summary>
        /// <param name="bauteil"></param>
        protected virtual IEnumerable<ProductId> GetProducts(T bauteil)
        {
            if (string.IsNullOrEmpty(_tableName) || string.IsNullOrEmpty(_whereClause))
            {
                throw new InvalidOperationException("Tablename oder WhereClause ungültig.");
            }
            var queryString =
                string.Format("SELECT Hersteller, ArtikelNr From {0} {1}",
                _tableName, _whereClause);

            var artikel = ProductPlacementService.BauteilMerkmaleRepository.GetArtikelId(queryString,
                GetSqlParameterValues(bauteil)).ToList();

            if (artikel.Count == 0)
                throw new ProduktNotFoundException(
                    $"Kein passender {typeof(T).Name} Artikel verfügbar.");

            //Zubehör zum primären Artikel zuordnen
            IEnumerable<ProductId> artikelList = GetZubehörArtikel(bauteil);
            artikel.AddRange(artikelList);

            //Optionale oder erforderte Bauteile angeben
            var bauteile = GetZubehörBauteile(bauteil);
            artikelList = ProductPlacementService.ResolveProductIds(bauteile);
            artikel.AddRange(artikelList);

            return artikel;
        }
        /// <summary>
        /// Ermittelt optionales Zubehör 
        /// - als Artikel ID, die direkt angegeben werden.
        /// </summary>
        /// <param name="bauteil">Derzeit nicht verwendet</param>
        protected virtual IEnumerable<ProductId> GetZubehörArtikel(T bauteil)
        {
            yield break;
        }
        /// <summary>
        /// Ermittelt optionale oder erforderliche Bauteile anhand ihrer
        /// Merkmale. Die Merkmale werden an die Suchen-Methode weitergereicht, 
        /// um für jedes Bauteil den Artikel zu ermitteln und diesen den anderen
        /// hinzuzufügen.
        /// </summary>
        /// <param name="bauteil"></param>
        protected virtual IEnumerable<IBauteilMerkmale> GetZubehörBauteile(T bauteil)
        {
            yield break;
        }

        #endregion
    }
}
