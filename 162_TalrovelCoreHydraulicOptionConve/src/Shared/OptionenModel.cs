/*
 * Holds a manufacturer's option state: a string-keyed repository of option objects, plus lists of
 * hidden pipes, VerlegeArt entries, active product sequences per symbol and symbol prefixes.
 * LoadObject and SaveObject read and write the repository, and LoadObject creates an option object
 * on first access. SetzeHerstellerOptionen replaces the lists and the manufacturer-specific
 * repository entries with those of another model, and each incoming entry sees the entry it
 * replaces. OnDeserialize is meant to run after deserialization: it drops an obsolete key, moves a
 * legacy key and restores a null PrefixMappings, which SetPrefix and TryGetPrefix rely on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Contracts.Optionen;
using Talrovel.Core.PinkPersistence;

namespace Talrovel.Core.Hydraulic.OptionConverter.Shared
{
    [Serializable]
    public abstract class OptionenModel
    {
        public string HerstellerId { get; set; }
        /// <summary>
        /// Option objects keyed by the id given to SaveObject or LoadObject; that id defaults to a
        /// type name.
        /// </summary>
        public Dictionary<string, object> ObjectRepository { get; }
        public bool OptionenSindKonfiguriert { get; set; }
        public bool ExpertenOptionenAktiv { get; set; }
        public List<AusgeblendetesRohr> AusgeblendeteRohre { get; }
        public List<VerlegeArt> VerlegeArten { get; }
        public List<SymbolToProduktfolgeMapping> AktiveProduktFolgen { get; }
        /// <summary>
        /// Unlike the other lists, derived classes can replace it, and the code here checks it for
        /// null before some uses.
        /// </summary>
        public List<SymbolToPrefixMapping> PrefixMappings { get; protected set; }

        protected OptionenModel()
        {
            ObjectRepository = new Dictionary<string, object>();
            AktiveProduktFolgen = new List<SymbolToProduktfolgeMapping>();
            AusgeblendeteRohre = new List<AusgeblendetesRohr>();
            VerlegeArten = new List<VerlegeArt>();
            PrefixMappings = new List<SymbolToPrefixMapping>();
        }

        /// <summary>
        /// Only repository entries that implement IManufacturerSpecificOptions are taken over.
        /// Entries of this model with no incoming counterpart stay as they are, and incoming
        /// entries of other types are ignored.
        /// </summary>
        public virtual void SetzeHerstellerOptionen(OptionenModel herstellerModel, string herstellerId)
        {
            HerstellerId = herstellerId;
            foreach (KeyValuePair<string, object> item in herstellerModel.ObjectRepository)
            {
                if (item.Value is IManufacturerSpecificOptions herstellerOptionen)
                {
                    // oldOptions is null when the key is absent, so the incoming object learns
                    // whether it replaces an earlier one.
                    ObjectRepository.TryGetValue(item.Key, out var oldOptions);
                    herstellerOptionen.OnSettingManufacturerOptions(oldOptions);
                    // Stores the incoming instance itself, so both models then share the same
                    // option object.
                    ObjectRepository[item.Key] = herstellerOptionen;
                }
            }
                
            // The get-only lists are emptied and refilled rather than reassigned, and the elements
            // are the same instances as in herstellerModel.
            AusgeblendeteRohre.Clear();
            AusgeblendeteRohre.AddRange(herstellerModel.AusgeblendeteRohre);

            VerlegeArten.Clear();
            VerlegeArten.AddRange(herstellerModel.VerlegeArten);

            AktiveProduktFolgen.Clear();
            AktiveProduktFolgen.AddRange(herstellerModel.AktiveProduktFolgen);
            PrefixMappings.Clear();
            // If the source's PrefixMappings is null, this model ends with an empty list.
            if (herstellerModel.PrefixMappings != null)
            {
                PrefixMappings.AddRange(herstellerModel.PrefixMappings);
            }
        }

        /// <summary>
        /// This method gets an option object from the object-repository.
        /// If the object does not yet exist, it is automatically created and stored into the repository.
        /// </summary>
        public T LoadObject<T>(string id = null, params Type[] knownTypes) where T : class, new()
        {
            // With no id the key is the type name of T, e.g. LoadObject<Foo>() uses "Foo".
            id = id ?? typeof(T).Name;

            if (ObjectRepository.ContainsKey(id))
            {
                // An entry of another type stored under this id makes this cast throw
                // InvalidCastException.
                return (T)ObjectRepository[id];
            }

            T objectToLoad = new T();
            SaveObject(objectToLoad, id, knownTypes);

            return objectToLoad;
        }

        /// <summary>
        /// This method stores an object into the objectrepository according to either the name of the type of the object,
        /// or the stated id.
        /// </summary>
        public void SaveObject(object objectToSave, string id = null, Type[] knownTypes = null)
        {
            // Without an id the key is the runtime type name. It differs from LoadObject's key
            // when the object is a subclass of the requested type, and a null object with no id
            // throws here.
            id = id ?? objectToSave.GetType().Name;

            // Remove followed by Add replaces any existing entry under the same id.
            if (ObjectRepository.ContainsKey(id))
            {
                ObjectRepository.Remove(id);
            }

            ObjectRepository.Add(id, objectToSave);
        }

        public virtual void OnDeserialize()
        {
            if (ObjectRepository.ContainsKey("OpenConnectionsValidationOptions"))
            {
                ObjectRepository.Remove("OpenConnectionsValidationOptions");
            }

            //Moves the legacy DimensionierungsOptionen to the Trinkwasser DimensionierungsOptionen
            if (ObjectRepository.ContainsKey("DimensionierungsOptionen"))
            {
                var legacyDimensionierungsObject = ObjectRepository["DimensionierungsOptionen"];
                ObjectRepository.Remove("DimensionierungsOptionen");
                // If both keys exist, the Trinkwasser entry is kept and the legacy object is
                // discarded.
                if (!ObjectRepository.ContainsKey("TrinkwasserDimensionierungsOptionen"))
                {
                    ObjectRepository.Add("TrinkwasserDimensionierungsOptionen", legacyDimensionierungsObject);
                }
            }

            if (PrefixMappings == null)
            {
                PrefixMappings = new List<SymbolToPrefixMapping>();
            }
        }

        public void SetPrefix(string symbolId, string prefix)
        {
            // If the list is null, the call does nothing.
            if (PrefixMappings != null)
            {
                // SingleOrDefault throws InvalidOperationException if two mappings share the
                // symbol id.
                var prefixMapping = PrefixMappings.SingleOrDefault(m => m.SymbolId == symbolId);
                if (prefixMapping == null)
                {
                    prefixMapping = new SymbolToPrefixMapping(symbolId);
                    PrefixMappings.Add(prefixMapping);
                }
                prefixMapping.Prefix = prefix;
            }
        }

        public string TryGetPrefix(string symbolId)
        {
            // Returns null when the symbol has no mapping.
            return PrefixMappings.SingleOrDefault(m => m.SymbolId == symbolId)?.Prefix;
        }

        public void SetAktiveProduktFolge(string symbolId, string aktiveProduktfolgeId)
        {
            // LastOrDefault tolerates duplicate entries for a symbol and updates only the last
            // one, unlike the SingleOrDefault lookup used for prefixes.
            var currentAssignement = AktiveProduktFolgen.LastOrDefault(apf => apf.SymbolId == symbolId);
            if (currentAssignement == null)
            {
                currentAssignement = new SymbolToProduktfolgeMapping { SymbolId = symbolId };
                AktiveProduktFolgen.Add(currentAssignement);
            }

            currentAssignement.ProduktfolgeId = aktiveProduktfolgeId;
        }
    }
}
