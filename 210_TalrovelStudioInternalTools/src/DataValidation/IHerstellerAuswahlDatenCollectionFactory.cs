using System;
using Talrovel.Core.Manufacturer.HerstellerAuswahl;
using Talrovel.Common.Installation;
namespace Talrovel.Studio.InternalTools.DataValidation
{
    /// <summary>
    /// Die Datenauswahl-Factory interface.
    /// </summary>
    public interface IHerstellerAuswahlDatenCollectionFactory
    {
        /// <summary>
        /// Factory für die Hersteller-Auswahl Daten von einem Hersteller.
        /// </summary>
        Func<Derivat, IHerstellerAuswahlDatenCollection> CreateHerstellerAuswahlDatenCollection { get; }
    }
}
