using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Installation;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Model.Extensions;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Products;
using Talrovel.Core.Products.Extensions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Dpni.Implementation.Shared
{
    /// <summary>
    ///     Prüft, ob die in Teilstrecken, Bauteilen und Optionen eines Gewerks festgelegten Produktfolgen in der
    ///     Materialkonfiguration (den gefilterten Produktdaten des Derivats) verfügbar sind, und meldet jede, die es nicht ist.
    /// </summary>
    public class ProduktVerfügbarkeitValidierungsService
    {
        private readonly MessageCollection _messageCollection;
        private readonly IProductData _productData;
        private readonly ComponentRepository _componentRepository;
        private readonly IRohrfolgeProvider _rohrfolgeProvider;
        private readonly Derivat _derivat;

        public ProduktVerfügbarkeitValidierungsService(MessageCollection messageCollection, IProductData productData,
            ComponentRepository componentRepository, IRohrfolgeProvider rohrfolgeProvider, Derivat derivat)
        {
            _messageCollection = messageCollection;
            _productData = productData;
            _componentRepository = componentRepository;
            _rohrfolgeProvider = rohrfolgeProvider;
            _derivat = derivat;
        }

        /// <summary>
        ///     Meldet die festgelegte Rohrfolge und Dämmung jeder Teilstrecke und die festgelegte Produktfolge jedes Bauteils,
        ///     die nicht verfügbar sind (als Fehler: die Berechnung fände sie nicht).
        /// </summary>
        public void Validate(IEnumerable<Teilstrecke> teilstrecken)
        {
            var alleTeilstrecken = teilstrecken.ToArray();
            foreach (var teilstrecke in alleTeilstrecken)
            {
                var typ = teilstrecke.Merkmale.TeilstreckenTyp;
                var rohrfolgeId = teilstrecke.Merkmale.FestgelegteRohrFolgeId;
                if (rohrfolgeId != null && typ != null && _rohrfolgeProvider.GetRohrfolgen(typ.Value, teilstrecke.Medium).All(r => r.Id != rohrfolgeId))
                {
                    _messageCollection.Add(new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.TeilstreckeProduktNichtVerfuegbar(rohrfolgeId)), MessageLevel.Error);
                }

                var dämmungsfolgeId = teilstrecke.Merkmale.FestgelegteDämmung?.FestgelegteProduktfolgeId;
                if (dämmungsfolgeId != null && typ != null && !IstVerfügbar(Dämmung.GetDämmungsSymbolId(typ.Value), dämmungsfolgeId))
                {
                    _messageCollection.Add(new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.TeilstreckeProduktNichtVerfuegbar(dämmungsfolgeId)), MessageLevel.Error);
                }
            }

            foreach (var bauteil in alleTeilstrecken.SelectMany(ts => ts.Bauteile).Distinct())
            {
                var produktfolgeId = bauteil.Merkmale.FestgelegteProduktfolgeId;
                if (produktfolgeId != null && !IstVerfügbar(bauteil.BauteilSymbolId, produktfolgeId))
                {
                    _messageCollection.Add(new InvalidBauteilException(bauteil, DitaTextFactory.BauteilProduktNichtVerfuegbar(bauteil.DisplayName, produktfolgeId)), MessageLevel.Error);
                }
            }
        }

        /// <summary>
        ///     Meldet die aktiven Rohrfolgen der Teilstreckentypen und die Produktfolgen der Bauteilsymbole der Bibliothek aus
        ///     den Optionen, die nicht verfügbar sind (als Warnung), und liefert deren Zuordnungen.
        /// </summary>
        public SymbolToProduktfolgeMappingOptionen[] Validate(Optionen optionen, TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen,
            AktiveRohrUndProduktfolgenRepository aktiveRohrUndProduktfolgenRepository)
        {
            var ungültigeMappings = new List<SymbolToProduktfolgeMappingOptionen>();
            foreach (var option in teilstreckenTypSpezifischeOptionen.TeilstreckenTypen)
            {
                var typ = TeilstreckenTypConverter.FromFullString(option.TeilstreckenTypAsString);
                var rohrfolgeId = aktiveRohrUndProduktfolgenRepository.GetAktiveRohrFolgeId(typ, option.Medium);
                if (rohrfolgeId != null && _rohrfolgeProvider.GetRohrfolgen(typ, option.Medium).All(r => r.Id != rohrfolgeId))
                {
                    Melde(optionen, typ.GetSymbolId(option.Medium), typ + " " + option.Medium, ungültigeMappings);
                }
            }

            foreach (var mapping in optionen.SymbolToProduktfolgeMappings.Where(m => m.ProduktfolgeId != null))
            {
                // The program's library (ComponentRepository.DefaultInstance) is null until a trade loads it: then no symbol is known.
                var bauteil = _componentRepository?.TryGetComponent(new ComponentId(mapping.SymbolId));
                if (bauteil != null && !IstVerfügbar(mapping.SymbolId, mapping.ProduktfolgeId))
                {
                    Melde(optionen, mapping.SymbolId, bauteil.Name, ungültigeMappings);
                }
            }

            return ungültigeMappings.ToArray();
        }

        /// <summary>
        ///     Die wirksame (letzte) Zuordnung eines Symbols ist ungültig; jedes Symbol wird einmal gemeldet.
        /// </summary>
        private void Melde(Optionen optionen, string symbolId, string name, List<SymbolToProduktfolgeMappingOptionen> ungültigeMappings)
        {
            var mapping = optionen.SymbolToProduktfolgeMappings.LastOrDefault(m => m.SymbolId == symbolId);
            if (mapping != null && !ungültigeMappings.Contains(mapping))
            {
                _messageCollection.Add(DitaTextFactory.OptionenProduktNichtVerfuegbar(name, mapping.ProduktfolgeId), MessageLevel.Warning);
                ungültigeMappings.Add(mapping);
            }
        }

        /// <summary>
        ///     Eine Produktfolge ist verfügbar, wenn die Gruppe des Symbols sie hält und sie für das Derivat freigegeben ist.
        /// </summary>
        private bool IstVerfügbar(string symbolId, string produktfolgeId)
        {
            return _productData.ProduktfolgenGruppenRepository.TryGetProduktfolgenGruppe(symbolId)?.TryGetProduktfolge(produktfolgeId)
                ?.ContainsAnyDerivat(new[] { _derivat }) == true;
        }
    }
}
