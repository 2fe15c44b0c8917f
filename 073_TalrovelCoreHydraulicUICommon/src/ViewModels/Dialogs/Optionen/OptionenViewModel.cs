/*
 * Keeps option objects in an in-memory dictionary keyed by string ids and serves them as document
 * data. It also keeps lists of hidden pipes, laying modes, symbol-to-product-sequence mappings and
 * symbol-to-prefix mappings. The static Load reads an options model from an XML file chosen by
 * manufacturer id and derivat id, falling back to the manufacturer folder. SetzeHerstellerOptionen
 * then copies that manufacturer instance's specific objects and lists into this instance.
 * OnDeserialize moves or drops entries stored under old keys and restores a null prefix list; the
 * prefix, sequence, hiding and bending lookups read the lists these steps fill.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Installation;
using Talrovel.Common.PinkPersistence;
using Talrovel.Common.PinkPersistence.Utils;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Contracts.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Contracts.Optionen;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.RohrConfiguration.Repositories;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Material;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen
{
    /// <summary>
    /// One instance implements several repository contracts over the same state, so it can be
    /// passed wherever any of them is needed; the generic Load needs a concrete subclass with a
    /// parameterless constructor.
    /// </summary>
    public abstract class OptionenViewModel : IDocumentDataRepository, IDeserializable, IBauteilPrefixRepository,
                                              IRohrConfigurationRepository, IAktiveProduktfolgenRepository,
                                              IAktiveRohrfolgenRepository, IRohrBiegeCenter
    {
        public string HerstellerId { get; set; }

        /// <summary>
        /// Keys are the ids given to SaveObject or the short type name; values are untyped and
        /// LoadObject casts them back.
        /// </summary>
        public Dictionary<string, Object> ObjectRepository { get; }

        public bool OptionenSindKonfiguriert { get; set; }

        public bool ExpertenOptionenAktiv { get; set; }

        public List<AusgeblendetesRohrViewModel> AusgeblendeteRohre { get; }

        public List<VerlegeArtViewModel> VerlegeArten { get; }

        protected OptionenViewModel()
        {
            ObjectRepository                            = new Dictionary<string, object>();
            AktiveProduktFolgen                         = new List<SymbolToProduktfolgeMappingViewModel>();
            AusgeblendeteRohre                          = new List<AusgeblendetesRohrViewModel>();
            VerlegeArten                                = new List<VerlegeArtViewModel>();
            // PrefixMappings has a protected setter and is the one list that other members check
            // for null.
            PrefixMappings                              = new List<SymbolToPrefixMappingViewModel>();
        }

        public List<SymbolToProduktfolgeMappingViewModel> AktiveProduktFolgen { get; }

        public List<SymbolToPrefixMappingViewModel> PrefixMappings { get; protected set; }

        /// <summary>
        /// Only entries whose value implements IManufacturerSpecificOptions are taken over; entries
        /// already here without a counterpart stay untouched. The four lists are not merged: each
        /// is replaced by the manufacturer's entries.
        /// </summary>
        public virtual void SetzeHerstellerOptionen(OptionenViewModel herstellerViewModel, string herstellerId)
        {
            this.HerstellerId = herstellerId;
            foreach (var objectEntry in herstellerViewModel.ObjectRepository)
            {
                if (objectEntry.Value is IManufacturerSpecificOptions herstellerOptionen)
                {
                    Object laufzeitOptionen;
                    // When the key is missing, laufzeitOptionen stays null, and that null is what
                    // OnSettingManufacturerOptions receives.
                    ObjectRepository.TryGetValue(objectEntry.Key, out laufzeitOptionen);
                    herstellerOptionen.OnSettingManufacturerOptions(laufzeitOptionen);
                    // The indexer adds or overwrites, so after this both repositories hold the
                    // same object under that key.
                    this.ObjectRepository[objectEntry.Key] = herstellerOptionen;
                }
            }
            AusgeblendeteRohre.Clear();
            AusgeblendeteRohre.AddRange(herstellerViewModel.AusgeblendeteRohre);

            VerlegeArten.Clear();
            VerlegeArten.AddRange(herstellerViewModel.VerlegeArten);

            // Produktfolgen und Prefixes müssen bei Änderung des Herstellers auch gesetzt werden.
            AktiveProduktFolgen.Clear();
            // AddRange takes the mapping objects themselves, so a later SetAktiveProduktFolge or
            // SetPrefix for an existing symbol also changes the manufacturer instance's entry.
            AktiveProduktFolgen.AddRange(herstellerViewModel.AktiveProduktFolgen);

            this.PrefixMappings.Clear();
            // This.PrefixMappings is cleared without a check, so it must already be non-null here;
            // only the source list is tested.
            if (herstellerViewModel.PrefixMappings != null)
            {
                this.PrefixMappings.AddRange(herstellerViewModel.PrefixMappings);
            }
        }

        /// <summary>
        /// On a hit, the stored object is cast to T, which throws InvalidCastException if another
        /// type was saved under that id. On a miss, a new T is stored, so later calls return that
        /// same instance.
        /// </summary>
        public T LoadObject<T>(string id = null, params Type[] knownTypes) where T : class, new()
        {
            var idToUse = id ?? typeof(T).Name;
            if (ObjectRepository.ContainsKey(idToUse))
            {
                return (T)ObjectRepository[idToUse];
            }
            var objectToReturn = new T();
            SaveObject(objectToReturn, idToUse, knownTypes);
            return objectToReturn;
        }

        /// <summary>
        /// Removing before Add turns this into an overwrite; for example, SaveObject(x) followed by
        /// SaveObject(y) with the same type name leaves only y. With a null id, a null objectToSave
        /// throws on GetType.
        /// </summary>
        public void SaveObject(object objectToSave, string id = null, Type[] knownTypes = null)
        {
            // knownTypes ist u.a. in der PinkDocumentDataRepository nötig.
            // hier nicht
            var idToUse = id ?? objectToSave.GetType().Name;
            if (ObjectRepository.ContainsKey(idToUse))
            {
                ObjectRepository.Remove(idToUse);
            }
            ObjectRepository.Add(idToUse, objectToSave);
        }

        public virtual void OnDeserialize()
        {
            // This entry is discarded outright rather than renamed.
            if (ObjectRepository.ContainsKey("OpenConnectionsValidationOptions"))
            {
                ObjectRepository.Remove("OpenConnectionsValidationOptions");
            }

            // Nennwerte Ermittler Optionen mussten nachträglich umbenannt werden
            if (ObjectRepository.ContainsKey("DimensionierungsOptionen"))
            {
                var dimensionierungsOptionen = ObjectRepository["DimensionierungsOptionen"];
                ObjectRepository.Remove("DimensionierungsOptionen");
                // If the new key already exists, its value wins and the value from the old key is
                // dropped.
                if (!ObjectRepository.ContainsKey("TrinkwasserDimensionierungsOptionen"))
                {
                    ObjectRepository.Add("TrinkwasserDimensionierungsOptionen", dimensionierungsOptionen);
                }
            }

            // Weil früher nicht gespeichert wurde, kann man nicht voraussetzen, dass diese
            // Property nicht null ist.
            if (PrefixMappings == null)
            {
                PrefixMappings = new List<SymbolToPrefixMappingViewModel>();
            }
        }

        /// <summary>
        /// Unlike TryGetPrefix, this quietly does nothing when the list is null.
        /// </summary>
        public void SetPrefix(string symbolId, string prefix)
        {
            if (PrefixMappings == null)
            {
                return;
            }
            // SingleOrDefault throws if two mappings share a symbol id; reusing an existing entry
            // here keeps one mapping per symbol.
            var mapping = PrefixMappings.SingleOrDefault(m => m.SymbolId == symbolId);
            if (mapping == null)
            {
                mapping = new SymbolToPrefixMappingViewModel(symbolId);
                PrefixMappings.Add(mapping);
            }
            mapping.Prefix = prefix;
        }

        public string TryGetPrefix(string symbolId)
        {
            // Requires PrefixMappings to be non-null, as it is after the constructor or
            // OnDeserialize; an unknown symbol gives null.
            return PrefixMappings.SingleOrDefault(m => m.SymbolId == symbolId)?.Prefix;
        }

        /// <summary>
        /// Same lookup as the overload below, with the resolved file path discarded.
        /// </summary>
        public static TOptionen Load<TOptionen>(string herstellerId, string mapName, string programDataPath,
                                                IPinkImportUtils pinkImportUtils, string optionsFileName,
                                                Derivat derivat) where TOptionen : OptionenViewModel, new()
        {
            string optionsFile;
            return Load<TOptionen>(herstellerId, mapName, programDataPath, pinkImportUtils, optionsFileName, derivat,
                                   out optionsFile);
        }

        public static TOptionen Load<TOptionen>(string herstellerId, string mapName, string programDataPath,
                                                IPinkImportUtils pinkImportUtils, string optionsFileName,
                                                Derivat       derivat,
                                                out string optionsFile) where TOptionen : OptionenViewModel, new()
        {
            // With herstellerId "H1", derivat.Id "D1" and optionsFileName "Opt", it first tries
            // Options/H1/D1/Opt.xml under programDataPath, then Options/H1/Opt.xml.
            optionsFile = Path.Combine(programDataPath, "Options", herstellerId, derivat.Id, optionsFileName + ".xml");
            if (File.Exists(optionsFile) == false)
            {
                optionsFile = Path.Combine(programDataPath, "Options", herstellerId, optionsFileName + ".xml");
            }
            if (File.Exists(optionsFile) == false)
            {
                // The message names the fallback path, since optionsFile now holds that one.
                throw new InvalidOperationException(
                    $"Fehlende Optionendatei: '{optionsFile}' nicht gefunden.");
            }
            return pinkImportUtils.LoadModel<TOptionen>(optionsFile, mapName);
        }

        public void SetAktiveProduktFolge(string symbolId, string aktiveProduktfolgeId)
        {
            // Unlike the prefix lookups, duplicate symbol ids do not throw: the last matching
            // entry is both read and updated.
            var produktfolgenMapping = AktiveProduktFolgen.LastOrDefault(apf => apf.SymbolId == symbolId);
            if (produktfolgenMapping == null)
            {
                produktfolgenMapping = new SymbolToProduktfolgeMappingViewModel {SymbolId = symbolId};
                AktiveProduktFolgen.Add(produktfolgenMapping);
            }
            produktfolgenMapping.ProduktfolgeId = aktiveProduktfolgeId;
        }

        public string GetAktiveProduktFolgeId(string symbolId)
        {
            return AktiveProduktFolgen.LastOrDefault(apf => apf.SymbolId == symbolId)?.ProduktfolgeId;
        }

        public string GetAktiveRohrFolgeId(TeilstreckenTyp teilstreckenTyp, Medium medium)
        {
            // The pipe segment type and medium are reduced to a symbol id, so pipe sequences share
            // storage with product sequences under that id.
            var symbolId = teilstreckenTyp.GetSymbolId(medium);
            return GetAktiveProduktFolgeId(symbolId);
        }

        public void SetAktiveRohrFolgeId(TeilstreckenTyp teilstreckenTyp, Medium medium, string rohrFolgeId)
        {
            var symbolId = teilstreckenTyp.GetSymbolId(medium);
            SetAktiveProduktFolge(symbolId, rohrFolgeId);
        }

        /// <summary>
        /// All three must match. The stored DatanormLink is converted to an ArticleLink and
        /// compared with static Equals, which also treats two nulls as equal.
        /// </summary>
        public bool IstAusgeblendet(string rohrFolgenGruppenId, string rohrfolgeId, ArticleLink articleLink)
        {
            return
                AusgeblendeteRohre.Any(
                    ausgeblendetesRohr =>
                        ausgeblendetesRohr.RohrFolgenGruppenId == rohrFolgenGruppenId &&
                        ausgeblendetesRohr.RohrfolgeId == rohrfolgeId &&
                        Equals(Talrovel.Core.Material.Extensions.DatanormLinkExtensions.ToArticleLink(ausgeblendetesRohr.DatanormLink),
                         articleLink));
        }

        /// <summary>
        /// prüft, ob das Rohr am Gebogen verlegt wird.
        /// </summary>
        public bool IstGebogen(IRohr rohr, string rohrfolgeId, string rohrFolgenGruppenId)
        {
            // The first entry that matches sequence, DatanormLink and group decides.
            var eintrag = VerlegeArten.FirstOrDefault(
                va =>
                    va.RohrfolgeId == rohrfolgeId && Equals(va.DatanormLink, rohr.DatanormLink) && va.RohrFolgenGruppenId == rohrFolgenGruppenId);
            // Without an entry, a pipe counts as bent only if it is bendable and its default is
            // bent laying.
            if (eintrag == null)
            {
                // alte Projekte ohne verlegeart-liste
                return rohr.IsBiegbar && rohr.WirdGebogenVerlegtDefaultWert;
            }
            return eintrag.Gebogen;
        }
    }
}
