/*
 * Declares storage for ProduktfolgenGruppe objects with no gewerk scope, covering a property with
 * all groups, lookup by group id, and saving.
 */
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using System.Collections.Generic;
using System;

namespace Talrovel.Core.BauteilLibrary.Contracts
{
    public interface IProduktfolgenGruppenRepository
    {
        IEnumerable<ProduktfolgenGruppe> ProduktfolgenGruppen { get; }
        ProduktfolgenGruppe GetProduktfolgenGruppe(String produktfolgenGruppeId);
        /// <summary>
        /// Shares the signature of GetProduktfolgenGruppe, and the contract alone does not define
        /// how the two differ.
        /// </summary>
        ProduktfolgenGruppe TryGetProduktfolgenGruppe(String produktfolgenGruppeId);
        
        void SaveProduktfolgenGruppe(ProduktfolgenGruppe produktfolgenGruppe);
    }
}
