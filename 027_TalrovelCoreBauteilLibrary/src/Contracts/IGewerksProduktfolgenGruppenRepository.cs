/*
 * Declares storage for ProduktfolgenGruppe objects kept per gewerk, covering listing, lookup by
 * group id, and saving, with every call scoped by a gewerk id.
 */
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using System.Collections.Generic;
using System;

namespace Talrovel.Core.BauteilLibrary.Contracts
{
    public interface IGewerksProduktfolgenGruppenRepository
    {
        IEnumerable<ProduktfolgenGruppe> GetProduktfolgenGruppen(String gewerkId);
        ProduktfolgenGruppe GetProduktfolgenGruppe(String produktfolgenGruppeId, String gewerkId);
        /// <summary>
        /// Has the same parameters and return type as GetProduktfolgenGruppe, and the interface
        /// alone sets no difference between them.
        /// </summary>
        ProduktfolgenGruppe TryGetProduktfolgenGruppe(String produktfolgenGruppeId, String gewerkId);
        
        void SaveProduktfolgenGruppe(ProduktfolgenGruppe produktfolgenGruppe, String gewerkId);
    }
}
