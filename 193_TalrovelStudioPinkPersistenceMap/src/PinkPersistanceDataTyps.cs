/*
 * Collects, per persistence map name, the types to be stored. For each map, every loaded assembly
 * whose name starts with Talrovel is scanned for non-interface types assignable to one of the
 * map's roots, and the explicitly listed types are then added. All maps are checked for
 * simple-name clashes among their scanned types before anything is kept. The finished table is
 * built on the first read of TypesOfMap and cached for all later reads. MessagesArray is one of
 * the roots, a serializable holder for an array of messages.
 */
using Talrovel.Common;
using Talrovel.Common.Exceptions;
using Talrovel.Common.PinkPersistence;
using Talrovel.Common.PinkPersistence.Exceptions;
using Talrovel.Common.Physics.Exceptions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.Physics.WärmetauscherBerechnung;
using Talrovel.Common.UiServices;
using Talrovel.Core.Calculation.Document.RaumbuchValidation;
using Talrovel.Core.CadApi.Exceptions;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Heating.Logic;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using static Talrovel.Core.Hydraulic.Abwasser.Ergebnisse.AbwasserTeilstreckenErgebnis;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Model;
using Talrovel.Core.Hydraulic.Heizung.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.Ergebnis;
using Talrovel.Core.Hydraulic.Heizung.Services;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Persistence;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Bedarfsermittlung;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Druckstufen;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.SpülAnlagen;
using Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Model;
using Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services;
using Talrovel.Core.Hydraulic.Validation;
using Talrovel.Core.Hydraulic;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Raumbuch.Validation.Result;
using Talrovel.Studio.Heizlast.Errors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
// Both 118 and 232 hold a TalrovelException and a DitaText: the names here are 118's, the base of most exceptions that results'
// messages carry. 232's are in the map too, under their full names (124's service exceptions rest on them).
using DitaText = Talrovel.Messages.Contracts.DitaText;
using TalrovelException = Talrovel.Messages.Contracts.TalrovelException;
// The engine's cancel exception (an InvalidUserOperationException, listed below as a root); 060's of the same name is a progress display's.
using OperationCanceledByUserException = Talrovel.Studio.Engine.ExceptionHandling.OperationCanceledByUserException;

namespace Talrovel.Studio.PinkPersistence.MapCreation
{
    /// <summary>
    /// Wraps a message array so it can be persisted as one object; because it is listed as a root
    /// in the ErgebnisModel map, it and any subclass of it become part of that map.
    /// </summary>
    [Serializable]
    public class MessagesArray
    {
        /// <summary>
        /// Elements are declared by interface; scanning drops interface types, so only the classes
        /// found under a map's roots get into the map.
        /// </summary>
        public IMessage[] Messages { get; set; }
    }

    /// <summary>
    /// Builds and caches the per-map type lists that PinkPersistenceMapsCreationService.StoreMaps
    /// turns into .pinkmap files.
    /// </summary>
    public static class PersistenceTypes
    {
        /// <summary>
        /// Null until the first read of TypesOfMap, and afterwards the finished map-to-types table;
        /// it is assigned only after InitTypeMaps has passed the duplicate-name check.
        /// </summary>
        private static Dictionary<string, Type[]> _typesOfMap;

        /// <summary>
        /// Per map, the roots whose non-interface subtypes in any loaded Talrovel assembly are
        /// collected. Each root is itself included when it is concrete or abstract, since
        /// IsAssignableFrom holds for a type and itself. Every key here must also exist in
        /// BaseTypesOnly, or InitTypeMaps throws KeyNotFoundException.
        /// </summary>
        private  static readonly Dictionary<string, Type[]> BaseTypes = new Dictionary<string, Type[]>
        {
            {
                "ErgebnisModel",
                new[]
                {
                    typeof(MessagesArray),
                    typeof(RegenspendenInfo),
                    typeof(Dachfläche),
                    typeof(AbflussbeiwertOptionen),
                    typeof(CustomAbflussbeiwert),
                    typeof(AbflussKennzahlErgebnis),
                    typeof(FreiflächenErgebnis),
                    typeof(Anschluss),
                    typeof(AnschlussCollection),
                    typeof(AuslegungsErgebnis),
                    typeof(AuslegungsGründe),
                    typeof(AuslegungsGründe.AuslegungsGrund),
                    typeof(AusstattungsMusterId),
                    typeof(BasisFließweg),
                    typeof(AusgelegterFließweg),
                    typeof(BauteilMerkmale),
                    typeof(BelüftbarerAbwasserTeilstreckenTyp),
                    typeof(BetriebsPunkt),
                    typeof(CadHandle),
                    typeof(Dämmung),
                    typeof(TalrovelException),
                    typeof(TalrovelAggregateException),
                    typeof(DitaText),
                    typeof(Druckstufe),
                    typeof(Abwassersystem),
                    typeof(EingestelltesPumpenProdukt),
                    typeof(ErgebnisModell),
                    typeof(ExternalCadException),
                    typeof(FeatureNotAvailableException),
                    typeof(GeometrieAnschlussDatenAdapterBase),
                    typeof(IFluid),
                    typeof(HydraulischeAbschnittsErgebnisse),
                    typeof(HydraulischesAbschnittsErgebnis),
                    typeof(HydraulischesNetz),
                    typeof(InvalidCadHandleException),
                    typeof(InvalidCadObjectException),
                    typeof(InvalidCadTextStyleException),
                    typeof(InvalidConfigurationException),
                    typeof(InvalidFileOperationException),
                    typeof(InvalidInlinerLengthsException),
                    typeof(InvalidUserOperationException),
                    typeof(OperationCanceledByUserException),
                    typeof(Message),
                    typeof(MischSystem),
                    typeof(NetworkNode),
                    typeof(NutzungsartVolumenstromNachDin1988),
                    typeof(NutzungseinheitOptionen),
                    typeof(NutzungseinheitVolumenstromNachDin1988),
                    typeof(ObjectCreationCounter<>),
                    typeof(PipeNetworkBase),
                    typeof(PumpOperationPoint),
                    typeof(RaumbuchNummer),
                    typeof(ReduzierstückProduktInfos),
                    typeof(Ringleitung),
                    typeof(Rohr),
                    typeof(RohrnetzBauteil),
                    typeof(SammelSpülAnlage),
                    typeof(SerializableTalrovelSelectedObject),
                    typeof(SerializableObjectLink),
                    typeof(Teilstrecke),
                    typeof(TeilstreckenDatenDesBetriebsFalls),
                    typeof(TeilstreckenErgebnis),
                    typeof(WärmeVerlustEffektiv),
                    typeof(TeilstreckenLeistungen),
                    typeof(TeilstreckenMassenströme),
                    typeof(TeilstreckenMerkmale),
                    typeof(TeilstreckenModell),
                    typeof(TeilstreckenNode),
                    typeof(TeilstreckenTyp),
                    typeof(VentilEinstellung),
                    typeof(VerbraucherDaten),
                    typeof(VerzweigungsSegmentDaten),
                    typeof(WärmetauscherBerechnungsException),
                    typeof(ZirkulationsAnlage),
                    typeof(ThermischesVerteilsystem),
                    typeof(ZirkulationsKreis),
                    typeof(LineareNutzungsartOptionen),
                    typeof(NutzungsartNachDinOptionen),
                    typeof(RaumbuchValidationException),
                    typeof(RbValidationResultId),
                    typeof(RaumbuchValidationMessage),
                    typeof(Entwässerungsfläche),
                }
            },
            {
                "NetworkModel",
                new[]
                {
                    typeof(AusstattungsMusterId),
                    typeof(BauteilMerkmale),
                    typeof(BetriebsPunkt),
                    typeof(CadEntityMerkmale),
                    typeof(Dämmung),
                    typeof(EingestelltesPumpenProdukt),
                    typeof(IFluid),
                    typeof(PumpOperationPoint),
                    typeof(TeilstreckenMerkmale),
                    typeof(TeilstreckenTyp),
                    typeof(VentilEinstellung),
                }
            },
        };
        /// <summary>
        /// Types added to a map as they are, without searching for subtypes; closed generics are
        /// listed explicitly because derived-type scanning does not produce them. They come after
        /// the scanned types, and a name that one of those holds is theirs: 232's TalrovelException
        /// (the wrapper its constructor puts around a service exception's cause) takes its full name.
        /// </summary>
        private static readonly Dictionary<string, Type[]> BaseTypesOnly = new Dictionary<string, Type[]>
        {
            {
                "ErgebnisModel",
                new[]
                {
                    typeof(ZweiVerbundeneAnschlüsse<>),
                    typeof(ZweiVerbundeneAnschlüsse<HydraulikAnschluss>),
                    typeof(ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>),
                    typeof(ZweiVerbundeneAnschlüsse<AbwasserAnschluss>),
                    typeof(ZweiVerbundeneAnschlüsse<ThermischerAnschluss>),
                    typeof(Talrovel.Common.Exceptions.TalrovelException),
                }
            },
            {
                "NetworkModel",
                new Type[0]
            },
        };

        /// <summary>
        /// The keys are the map names of BaseTypes, which StoreMaps also uses for file names and
        /// for choosing the map version.
        /// </summary>
        public static Dictionary<string, Type[]> TypesOfMap
        {
            get
            {
                // The scan runs only while nothing is cached, so assemblies loaded after the first
                // read do not change the table. If InitTypeMaps throws, the field stays null and
                // the next read scans again.
                if (_typesOfMap == null)
                {
                    InitTypeMaps();
                }

                return _typesOfMap;
            }
        }

        /// <summary>
        /// For each map, this scans every matching assembly against the map's roots, merges the
        /// hits into one set and adds the explicit types. Names are then checked across all sets
        /// before the result is published.
        /// </summary>
        private static void InitTypeMaps()
        {
            // fix von Platinum-Filter-Assembly-Problem:
            var dummy = new WärmeErzeuger();
            // Constructing these two objects requires the assemblies that define WärmeErzeuger and
            // AnbindungsKanal to be loaded, so those assemblies are already in the AppDomain when
            // GetAssemblies is called below and their types take part in the scan.
            var dummy2 = new AnbindungsKanal();
            // Only assemblies already loaded at this point are seen. The prefix test ignores case,
            // so full names starting with "Talrovel." or "talrovel." qualify, while "System.Core"
            // does not.
            var talrovelAssemblies = AppDomain.CurrentDomain.GetAssemblies().Where(assembly => assembly.FullName.StartsWith("Talrovel", StringComparison.InvariantCultureIgnoreCase)).ToArray();

            // One set per map name, so a type reached through several roots or several assemblies
            // is kept only once.
            var nameAndTypes = new Dictionary<string, HashSet<Type>>();
            foreach (var kv in BaseTypes)
            {
                nameAndTypes[kv.Key] = new HashSet<Type>();
                var hashSet = nameAndTypes[kv.Key];
                var baseTypesOnly = BaseTypesOnly[kv.Key];

                foreach (var assembly in talrovelAssemblies)
                {
                    // The returned array lists a type once for every root it matches, so it can
                    // hold repeats; the membership test below keeps only the first of them.
                    foreach (var type in GetDerivedTypesToStoreFromAssembly(assembly, kv.Value))
                    {
                        if (!hashSet.Contains(type))
                        {
                            hashSet.Add(type);
                        }
                    }
                }

                // Explicit types are added after the scan; a type that the scan already found
                // stays a single entry in the set.
                foreach (var typ in baseTypesOnly)
                {
                    hashSet.Add(typ);
                }
            }

            // Runs over all maps and throws on the first clash, before _typesOfMap is set, so a
            // failed check leaves nothing cached.
            PrüfeObEsDoppelteTypenGibt(nameAndTypes);

            // Set order is not defined, so each array comes out in arbitrary order; StoreMaps
            // sorts it by Name before writing.
            _typesOfMap = nameAndTypes.ToDictionary(kv => kv.Key, kv => kv.Value.ToArray());
        }

        /// <summary>
        /// Throws when two different scanned types in one map share a simple Name, for example Rohr
        /// from two namespaces. Groups made up only of generic types are tolerated, such as
        /// ZweiVerbundeneAnschlüsse&lt;&gt; and its closed forms, which all share the name with the
        /// arity suffix.
        /// </summary>
        private static void PrüfeObEsDoppelteTypenGibt(IDictionary<string, HashSet<Type>> mapAndTypes)
        {
            foreach (var kv in mapAndTypes)
            {
                // Explicit types are removed before grouping, so their names may match scanned
                // ones. Talrovel.Common.Exceptions.TalrovelException and the aliased
                // TalrovelException both have the Name TalrovelException, yet they form no group,
                // because the first is explicit. Only groups with two or more members are
                // examined.
                foreach (var typesWithSameName in kv.Value.Except(BaseTypesOnly[kv.Key]).GroupBy(typ => typ.Name).Where(g => g.Count() > 1))
                {
                    // A group passes only when every member is generic; a group with one generic
                    // and one non-generic type of the same Name still fails.
                    if (!typesWithSameName.All(t => t.IsGenericType))
                    {
                        // The message names the map and the shared simple name, then lists each
                        // full type name in quotes, one per line.
                        throw new Exception("Fehler beim Erstellen der PinkPersistence-Map '" + kv.Key + "': der Typ '" + typesWithSameName.Key + "' kommt mehrfach vor: " + string.Join(",\r\n", typesWithSameName.Select(t => string.Format("'{0}'", t))));
                    }
                }
            }
        }

        /// <summary>
        /// Returns, as an already evaluated array, every non-interface type of the assembly that is
        /// assignable to at least one of the given roots, repeated once for each root it matches.
        /// </summary>
        private static IEnumerable<Type> GetDerivedTypesToStoreFromAssembly(Assembly assembly, IEnumerable<Type> typesToGet)
        {
            Type[] assemblyTypes;
            try
            {
                // GetTypes throws ReflectionTypeLoadException when some type in the assembly
                // cannot be loaded, for example because one of its dependencies is missing.
                assemblyTypes = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException rtle)
            {
                // Map creation stops here as a whole. The load exception and the first of its
                // LoaderExceptions are carried only as text, together with the assembly's file
                // location.
                throw new Exception("GetDerivedTypesToStoreFromAssembly: Fehler beim Zugriff auf die Typen von Assembly '" + assembly.Location + "':\r\n" + rtle + "\r\n*** Erste LoaderException:\r\n" + rtle.LoaderExceptions.FirstOrDefault());
            }

            // Pairs every root with every type of the assembly. IsAssignableFrom holds for
            // subclasses, for implementers of an interface root and for the root itself. For an
            // interface root, its implementing classes are therefore kept, while the root itself
            // is dropped by the interface test.
            return typesToGet.SelectMany(typeToGet => assemblyTypes, (typeToGet, type) => new { typeToGet, type })
                .Where(g => g.typeToGet.IsAssignableFrom(g.type) && !g.type.IsInterface)
                .Select(g => g.type)
                .ToArray();
        }
    }
}
