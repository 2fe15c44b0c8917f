using System;
using Talrovel.Core.Manufacturer.HerstellerAuswahl;
using Talrovel.Common.Installation;
namespace Talrovel.Studio.InternalTools.DataValidation
{
    /// <inheritdoc />
    public class HerstellerAuswahlDatenCollectionFactory : IHerstellerAuswahlDatenCollectionFactory
    {
        /// <inheritdoc />
        public Func<Derivat, IHerstellerAuswahlDatenCollection> CreateHerstellerAuswahlDatenCollection { get; set; }
    }
}
