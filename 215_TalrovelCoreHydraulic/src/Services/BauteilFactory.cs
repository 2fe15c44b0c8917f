/*
 * Builds pipe-network component objects from library symbol ids. The symbol's component kind and a
 * trade id select a registered class, which is instantiated by reflection and then stamped with
 * symbol id, display name and handle. The registry comes from scanning the loaded assemblies for
 * registration attributes and is cached until the number of loaded assemblies changes.
 * Registrations under another version's trade name are folded into the trade of their assembly,
 * and lookups take the first match in an order that prefers own-name registrations. The Create
 * methods throw when nothing matches; the Try methods return null.
 */
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Marker;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Talrovel.Core.Hydraulic.Services
{
    /// <summary>
    /// Creates the component classes of the loaded assemblies: every class marked with
    /// BauteilRegistrationAttribute stands, through its ComponentKindAttributes, for library
    /// component kinds of trades. The trade id is the name of a componentTrade value; without one,
    /// the default trade (componentTrade.Trinkwasser) applies.
    /// </summary>
    public class BauteilFactory : IBauteilFactory
    {
        private readonly IComponentRepository _bauteilRepository;
        /// <summary>
        /// Registry cache together with _gescannteAssemblies; null means no scan has run yet.
        /// </summary>
        private BauteilKlassenInfo[] _registrierteKlassen;
        private int _gescannteAssemblies;

        public BauteilFactory(IComponentRepository bauteilRepository)
        {
            _bauteilRepository = bauteilRepository;
        }

        public RohrnetzBauteil CreateBauteil(string bauteilSymbolId, string bauteilDisplayName, string handle = null, int? anzahlAnschlüsseFürBauteileMitInitMethode = null, string gewerkId = null)
        {
            var symbol = _bauteilRepository.GetComponent(new ComponentId(bauteilSymbolId));
            // For a kind with no class in the trade this throws; when gewerkId is null the message
            // names the default trade.
            var type = TryGetRegistrationType(symbol.ComponentKind, gewerkId)
                       ?? throw new InvalidOperationException($"Für das Bauteil '{bauteilSymbolId}' ({symbol.ComponentKind}) ist im Gewerk '{gewerkId ?? default(componentTrade).ToString()}' keine Bauteilklasse registriert.");
            return CreateBauteilOfType(type, bauteilSymbolId, bauteilDisplayName, handle, anzahlAnschlüsseFürBauteileMitInitMethode);
        }

        public RohrnetzBauteil TryCreateBauteil(string bauteilSymbolId, string bauteilDisplayName, string handle = null, int? anzahlAnschlüsseFürBauteileMitInitMethode = null, string gewerkId = null)
        {
            // Null comes back at each failing step: no symbol id, a symbol the repository does not
            // know, or no class registered for its kind in that trade.
            var type = bauteilSymbolId == null ? null : TryGetRegistrationType(bauteilSymbolId, gewerkId);
            return type == null ? null : CreateBauteilOfType(type, bauteilSymbolId, bauteilDisplayName, handle, anzahlAnschlüsseFürBauteileMitInitMethode);
        }

        public RohrnetzBauteil CreateBauteilOfType(Type bauteilKlassenTyp, string bauteilSymbolId = null, string bauteilDisplayName = null, string handle = null, int? anzahlAnschlüsseFürBauteileMitInitMethode = null)
        {
            // Rejects abstract classes and non-component types before Activator could fail on them
            // or return something the cast cannot take.
            if (!typeof(RohrnetzBauteil).IsAssignableFrom(bauteilKlassenTyp) || bauteilKlassenTyp.IsAbstract)
                throw new ArgumentException($"'{bauteilKlassenTyp}' ist keine Bauteilklasse.", nameof(bauteilKlassenTyp));

            // Passing true also accepts a non-public parameterless constructor; a class with no
            // parameterless constructor makes this throw MissingMethodException.
            var bauteil = (RohrnetzBauteil)Activator.CreateInstance(bauteilKlassenTyp, true);
            // The connection count reaches only classes with Init and is ignored otherwise. Init
            // runs before the ids below are set, so it cannot read them.
            if (anzahlAnschlüsseFürBauteileMitInitMethode.HasValue && bauteil is IBauteilMitInitMethode mitInitMethode)
                mitInitMethode.Init(anzahlAnschlüsseFürBauteileMitInitMethode.Value);

            // These three are assigned unconditionally, so omitted arguments overwrite anything
            // the constructor set with null.
            bauteil.BauteilSymbolId = bauteilSymbolId;
            bauteil.DisplayName = bauteilDisplayName;
            bauteil.ObjectId = handle;
            return bauteil;
        }

        public IEnumerable<BauteilKlassenInfo> GetRegisteredBauteilKlassen(string gewerkId = null)
        {
            var trade = GetTrade(gewerkId);
            // A trade id naming no componentTrade yields null here, which equals no registration's
            // trade, so the result is empty.
            return GetRegistrierteKlassen().Where(info => info.Trade == trade);
        }

        public Type TryGetRegistrationType(string bauteilSymbolId, string gewerkId)
        {
            var symbol = _bauteilRepository.TryGetComponent(new ComponentId(bauteilSymbolId));
            return symbol == null ? null : TryGetRegistrationType(symbol.ComponentKind, gewerkId);
        }

        public Type GetBauteilMerkmaleType(string symbolId, string gewerkId)
        {
            // Builds a throwaway instance only to read its Merkmale type, and throws wherever
            // CreateBauteil throws.
            return CreateBauteil(symbolId, null, null, null, gewerkId).Merkmale.GetType();
        }

        public Type TryGetRegistrationType(componentKind componentKind, string gewerkId)
        {
            // FirstOrDefault takes the first entry in the cached order. If a kind is registered
            // twice for a trade, the registration under the trade's own name wins over one folded
            // in from another version's name.
            return GetRegisteredBauteilKlassen(gewerkId).FirstOrDefault(info => info.ComponentKind == componentKind)?.BauteilKlasse;
        }

        /// <summary>
        /// null for a trade id that names no componentTrade: no class is registered for it.
        /// </summary>
        private static componentTrade? GetTrade(string gewerkId)
        {
            if (string.IsNullOrEmpty(gewerkId))
                return default(componentTrade);
            // Enum.TryParse without ignoreCase is case-sensitive and also accepts numeric strings,
            // so "0" selects the member with value 0.
            return Enum.TryParse(gewerkId, out componentTrade trade) ? trade : (componentTrade?)null;
        }

        /// <summary>
        /// The component classes of the assemblies that use the component library; scanned again
        /// when more assemblies have been loaded since.
        /// </summary>
        private BauteilKlassenInfo[] GetRegistrierteKlassen()
        {
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            // The cache is keyed only on the assembly count, so loading any further assembly
            // triggers a full rescan.
            if (_registrierteKlassen == null || assemblies.Length != _gescannteAssemblies)
            {
                var bibliothek = typeof(BauteilRegistrationAttribute).Assembly.GetName().Name;
                // Only non-dynamic assemblies that reference the library assembly are scanned, so
                // the library's own types never register. IsDefined with inherit false means a
                // subclass of a registered class needs its own attribute. Each
                // ComponentKindAttribute on a class becomes one entry. OrderBy puts false before
                // true and is stable, so scan order is kept within each group.
                _registrierteKlassen = assemblies
                    .Where(a => !a.IsDynamic && a.GetReferencedAssemblies().Any(r => r.Name == bibliothek))
                    .SelectMany(GetLoadableTypes)
                    .Where(t => t.IsDefined(typeof(BauteilRegistrationAttribute), false))
                    .SelectMany(t => t.GetCustomAttributes<ComponentKindAttribute>(false).Select(a => (Klasse: t, Attribut: a)))
                    // a kind registered under the trade's own name goes before one registered under another version's name
                    .OrderBy(r => r.Attribut.Trade > componentTrade.Heizung)
                    .Select(r => new BauteilKlassenInfo(r.Klasse, GetTrade(r.Klasse, r.Attribut.Trade), r.Attribut.Kind))
                    .ToArray();
                // Set only after the scan succeeded; if the scan throws, the next call scans
                // again.
                _gescannteAssemblies = assemblies.Length;
            }
            return _registrierteKlassen;
        }

        /// <summary>
        /// The trades' component assemblies (Talrovel.Core.Hydraulic.Trinkwasser.Bauteile, ...) register partly under trade
        /// names of another version (HWSA, SanitaerHeizung, ...): such a registration counts for the assembly's trade.
        /// </summary>
        private static componentTrade GetTrade(Type bauteilKlasse, componentTrade trade)
        {
            var gewerk = new[] { componentTrade.Trinkwasser, componentTrade.Abwasser, componentTrade.Heizung }
                .Where(g => bauteilKlasse.Assembly.GetName().Name == $"Talrovel.Core.Hydraulic.{g}.Bauteile").ToArray();
            // Example: a class in Talrovel.Core.Hydraulic.Abwasser.Bauteile registered under a
            // trade valued above Heizung counts for Abwasser. The same registration in another
            // assembly, or a trade at or below Heizung, keeps its attribute trade. The three names
            // differ, so at most one matches.
            return trade > componentTrade.Heizung && gewerk.Length == 1 ? gewerk[0] : trade;
        }

        private static IEnumerable<Type> GetLoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                // Types that failed to load appear as null in e.Types. Skipping them lets the
                // assembly's loadable types still register.
                return e.Types.Where(t => t != null);
            }
        }
    }
}
