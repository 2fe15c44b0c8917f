using System;
using System.Collections.Generic;
using Talrovel.Common.Partslist.Model;

namespace Talrovel.KTS.Material.Contracts
{
    /// <summary>
    /// Stellt Methoden bereit, um Artikel anhand 
    /// von Bauteil-Merkmalen aufzulösen. 
    /// </summary>
    public interface IProductPlacementService : IDisposable
    {
        #region Methoden

        /// <summary>
        /// Erstellt eine Stückliste aus der Bauteil-Liste.
        /// </summary>
        /// <param name="bauteilListe"></param>
        Stückliste CreateStückliste(IEnumerable<IBauteilMerkmale> bauteilListe);
        /// <summary>
        /// Öffnet die Datenbank, die für dieses Product-Placement-Object
        /// konfiguriert ist. 
        /// </summary>
        /// <param name="ktsDbFileName">optional: der neue Dateiname für die KTS-Datenbank</param>
        void OpenDatabase(string ktsDbFileName = null);

        /// <summary>
        /// Beschafft Artikel anhand der angegebenen Bauteil-Merkmale.
        /// </summary>
        /// <param name="bauteil"></param>
        IEnumerable<ProductId> ResolveProductIds(IBauteilMerkmale bauteil);
        /// <summary>
        /// Löst alle Bauteil-Merkmale in eine Liste mit Artikeln auf.
        /// </summary>
        /// <param name="bauteile"></param>
        IEnumerable<ProductId> ResolveProductIds(IEnumerable<IBauteilMerkmale> bauteile);

        #endregion
    }
}
