using System;

namespace Talrovel.Material.TechnicalData
{
    /// <summary>
    /// Schnittstelle eines technischen Herstellers.
    /// </summary>
    public interface IHersteller
    {
        /// <summary>
        ///  Eindeutiger Name des Herstellers (Landis & Staefa, Danfoss).
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        ///  Kommentar des Herstellers.
        /// </summary>
        string Kommentar { get; set; }

        /// <summary>
        /// Hersteller Name  
        /// </summary>
        string Name { get; set; }

        /// <summary>
        ///  Revisionsdatum der technischen Daten.
        /// </summary>
        DateTime RevisionsDatum { get; set; }
    }
}
