/*
 * Builds a lookup from component type to localized entity name by instantiating every registered
 * HeizlastBauteilEntity type once and asking it for its type; GetBauteilTyp then searches that
 * lookup in reverse.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile
{
    internal class HeizlastBauteilTypNamen
    {
        IEnumerable<CadEntityRegistrationAttribute> _heizlastEntityTypes;

        public Dictionary<BauteilTyp, string> Dictionary { get; set; }
        internal BauteilTyp? GetBauteilTyp(string localizedEntityTypename)
        {
            // Searches by value, so if several types share a name the first in enumeration order
            // wins; no match returns null.
            var typen = (from item in Dictionary where item.Value == localizedEntityTypename select item.Key).ToList();
            return typen.Any() ? typen[0] : (BauteilTyp?)null;
        }

        internal HeizlastBauteilTypNamen(ICadEntityRepository cadEntityRepository)
        {
            Dictionary = new Dictionary<BauteilTyp, string>();

            _heizlastEntityTypes = cadEntityRepository.GetEntityRegistrations<HeizlastBauteilEntity>();
            foreach (var entityRegistration in _heizlastEntityTypes)
            {
                var entity = Activator.CreateInstance(entityRegistration.EntityType) as HeizlastBauteilEntity;
                // Entities without a type are skipped; a repeated type makes Add throw.
                if (entity.GetBauteilTyp() == null)
                    continue;

                Dictionary.Add(entity.GetBauteilTyp().Value, entityRegistration.LocalizedEntityTypeName);
            }
        }
    }
}
