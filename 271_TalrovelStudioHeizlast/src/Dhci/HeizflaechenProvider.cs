/*
 * Keeps a registry that maps document GUIDs to heat-load calculation instances (HHInstance) and to
 * open documents, and links heating surfaces in each calculation's plan to heating-surface symbols
 * in CAD drawings. Placing, updating and re-linking follow one path: read consumer lists from the
 * registered plans, match them to HZOBJ-layer entities through object links made of a document
 * GUID and a handle string, change drawing and consumer, then commit the plan's collected new-id
 * consumers and rebuild the Raumbuch consumer list. A GUID must be registered through
 * RegisterDocument before any method that reads _heizlastInstances with the indexer is called with
 * it, or that lookup throws. Cover-sheet data from the project is copied into every registered
 * plan when a calculation is registered and when a project cover-sheet change event arrives.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Markup;
using System.Windows.Media;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Enities.MarkerEntities;
using Talrovel.Core.EntityModel.Options;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Heating.Logic;
using Talrovel.Core.EntityModel.Heating.Logic.Heizkoerper;
using Talrovel.Interface.DHCI;
using Talrovel.Interface.Global;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Heizlast.Contracts;
using Talrovel.Studio.Heizlast.Errors;
using Talrovel.Studio.Heizlast.Symbole;
using Talrovel.Studio.Services;
using Talrovel.Studio.UI.WPF.Services;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Studio.Heizlast.Dhci.VerbraucherModel;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Daten;

using System.Runtime.CompilerServices;
using Talrovel.Studio.Heizlast.ViewModels;
using Talrovel.Core.Beschriftung.Positionierung;
using Teigha.Geometry;



using Talrovel.Studio.CadApi.DwgDocumentProvider;
namespace Talrovel.Studio.Heizlast.Dhci
{
    /// <summary>
    /// Raises PropertyChanged for VerbraucherRaumbuch whenever the Raumbuch built by the most
    /// recent RefreshVerbraucherListe reports a change of its own.
    /// </summary>
    public class HeizflaechenProvider : INotifyPropertyChanged
    {
        #region Instance management

        /// <summary>
        /// Created on the first GetInstance call. The constructor is public, so objects created
        /// with new are not stored here.
        /// </summary>
        private static HeizflaechenProvider _instance;

        #endregion

        #region HaustechnikContext


        /// <summary>
        /// Resolved from the service locator on every access and never cached, so it follows
        /// whatever context is registered at that moment.
        /// </summary>
        public static IHaustechnikContext HaustechnikContext => ServiceLocator.Resolve<IHaustechnikContext>();



        public HaustechnikToolbarViewModel HaustechnikToolbarViewModel => HaustechnikContext.HaustechnikToolbarViewModel;



        /// <summary>
        /// The toolbar is asked for this view model on each read; nothing is stored.
        /// </summary>
        public HeizlastGewerkViewModelAlt HeizlastGewerkViewModelAlt =>
            HaustechnikToolbarViewModel.GetGewerk<HeizlastGewerkViewModelAlt>();

        /// <summary>
        /// Keyed by the calculation's document GUID. Nothing stops one HHInstance from being stored
        /// under several keys, which is why GetHHInstances removes duplicates.
        /// </summary>
        private readonly Dictionary<Guid, HHInstance> _heizlastInstances = new Dictionary<Guid, HHInstance>();
        /// <summary>
        /// RegisterDocument fills this even when no HHInstance is given, so a GUID can be present
        /// here without a matching calculation entry.
        /// </summary>
        private readonly Dictionary<Guid, IDocument> _documents = new Dictionary<Guid, IDocument>();



        /// <summary>
        /// Null until the first RefreshVerbraucherListe. After that, each refresh replaces the
        /// object instead of updating it.
        /// </summary>
        public Raumbuch VerbraucherRaumbuch => _verbraucherRaumbuch;

        Raumbuch _verbraucherRaumbuch;
        private readonly IProjectServices _projectServices;
        private readonly IComponentRepository _bauteilRepository;

        /// <summary>
        /// Lazy creation: the null-coalescing assignment stores the new object, so later calls
        /// return the same one.
        /// </summary>
        public static HeizflaechenProvider GetInstance()
        {
            return _instance ?? (_instance = new HeizflaechenProvider());
        }

        public static bool HasInstance()
        {
            return _instance != null;
        }

        /// <summary>
        /// Each constructed object subscribes to cover-sheet change events, including objects that
        /// are not the stored shared instance.
        /// </summary>
        public HeizflaechenProvider()
        {
            var globalEventAggregator = ServiceLocator.Resolve<IGlobalEventAggregator>();
            _projectServices = ServiceLocator.Resolve<IProjectServices>();
            _bauteilRepository = ComponentRepository.DefaultInstance;
            globalEventAggregator.Subscribe<ProjektDeckblattChangedEvent>(OnProjektDeckblattChanged);


        }

        /// <summary>
        /// The order matters: the symbol's CAD object is added to the drawing, the consumer's
        /// assignment is reset to this entity, and the entity receives the consumer data and the
        /// drawing type as its assignment and is redrawn. The consumer then stores a link back to
        /// the entity and is queued in its plan. Passing true for erlaubeMehrfachZuordnungen lets a
        /// consumer keep assignments to other symbols. Queued ids are written only when
        /// CommitVerbraucherWithNewIDsCollection runs later.
        /// </summary>
        public void AddHeizflaeche(ICadDocument cadDocument, IDHCIObjHeizflaechenBasisDaten dhciHeizflaeche, HeizflaechenBasisEntity heizflaechenEntity, HeizflaechenBasisSymbol heizflaechenSymbol, bool erlaubeMehrfachZuordnungen)
        {
            cadDocument.Drawing.CadObjects.Add(heizflaechenSymbol.CadObject, true);
            dhciHeizflaeche.ResetZuordnung(heizflaechenEntity, erlaubeMehrfachZuordnungen);

            heizflaechenEntity.SetDhciDaten(dhciHeizflaeche);
            heizflaechenEntity.SetZuordnung(cadDocument.EngineDocument.DrawingInfo.DrawingType.ToString());
            heizflaechenEntity.UpdateDrawing(true, false);
            dhciHeizflaeche.AddObjectLink(heizflaechenEntity.CreateObjectLink(cadDocument));
            // The plan is found through HLDocumentId, which GetVerbraucherList stamps on each
            // consumer. The indexer throws KeyNotFoundException if that calculation is no longer
            // registered.
            _heizlastInstances[dhciHeizflaeche.HLDocumentId].Plan.CollectVerbraucherWithNewId(dhciHeizflaeche);

            // The message carries the symbol's handle, which ties the message entry to the new
            // symbol.
            HaustechnikContext.HaustechnikToolbarViewModel.HeizlastMessages.Add(new HeizlastMessage($"{heizflaechenEntity.LocalizedEntityTypeName} {heizflaechenEntity.HeizflaechenNummer} eingefügt.", "MSG_HeizflaecheEingefuegt", MessageLevel.Information, heizflaechenSymbol.CadObject.Handle), true);
        }

        /// <summary>
        /// Rebuilds the links between this drawing and all calculations. Markers are erased, then
        /// the entity linked to each consumer is refreshed. Assigned entities that no consumer
        /// refreshed are reported as errors, and finally the Raumbuch is rebuilt for this drawing
        /// from the same consumer list.
        /// </summary>
        public void AktualisiereAlleVerbraucherZuordnungen(ICadDocument cadDocument)
        {
            EraseAllZuordnungsMarkers(cadDocument.Drawing);

            // A wall distance of 0 is passed through to each plan's GetVerbraucherList.
            var dhciHeizflaechenList = GetDhciHeizflaechenList(abstandWandCm: 0).ToList();
            var entities = GetHeizflaechenEntities(cadDocument);
            var updatedHeizflaechenEntities = new List<HeizflaechenBasisEntity>();
            // The drawing's own GUID comes from its object repository and selects which of a
            // consumer's links belong to this drawing.
            var cadDocumentGuid = cadDocument.ObjectRepository.GetObject<CadDocumentGuid>().Guid;

            // The scope object is disposed at the end of the block, also when an exception leaves
            // it.
            using (new AllLayersVisibleSection(cadDocument.Drawing))
            {
                foreach (var heizflaeche in dhciHeizflaechenList)
                {
                    // Only the first link into this drawing is used. A consumer linked to two
                    // symbols in the same drawing refreshes just one of them here; the other
                    // counts as not refreshed below.
                    var objectLink = heizflaeche.CreateObjectLinks().FirstOrDefault(link => link.IsSameDocument(cadDocumentGuid));
                    // The SortedDictionary has no explicit comparer, so ContainsKey and the
                    // indexer depend on how the link type orders itself.
                    if (objectLink != null && objectLink.HasValue && entities.ContainsKey(objectLink))
                    {
                        var entity = entities[objectLink];
                        entity.SetDhciDaten(heizflaeche);
                        // The cast requires the concrete CadDocument and throws
                        // InvalidCastException for any other ICadDocument.
                        entity.SetZuordnung(((CadDocument)cadDocument).EngineDocument.DrawingInfo.DrawingType.ToString());
                        entity.UpdateDrawing(true, false);
                        updatedHeizflaechenEntities.Add(entity);
                    }
                }
            }

            // Except compares entity objects with their default equality. This leaves the entities
            // that no consumer refreshed in the loop above.
            foreach (var entity in entities.Select(item => item.Value).Except(updatedHeizflaechenEntities))
            {
                if (entity.Zugeordnet)
                {
                    // The error is reported only when the entity's root calculation is still
                    // registered. Entities whose calculation is not registered are left without a
                    // message.
                    var hhInstance = TryGetHHInstance(entity.HeizflaechenNummer.RootDocument);
                    if (hhInstance != null)
                    {
                        var message = new ZugeordneteHeizflaecheExistiertNichtMehrError("Die zugeordnete Heizfläche in der Heizflächenauslegung existiert nicht mehr. Bitte das Heizflächensymbol löschen oder die Heizfläche neu zuordnen.", entity);
                        HaustechnikContext.HaustechnikToolbarViewModel.HeizlastMessages.Add(message, true);
                    }
                }
            }

            // Reuses the list already gathered, so the plans are not queried a second time.
            RefreshVerbraucherListe(cadDocument, dhciHeizflaechenList);
        }

        /// <summary>
        /// Removes both text markers and checked markers on the HZOBJ layer.
        /// AktualisiereAlleVerbraucherZuordnungen calls this before re-linking entities.
        /// </summary>
        public void EraseAllZuordnungsMarkers(IDrawing cadDocument)
        {
            var entityHandles = cadDocument.GetEntityRepository().GetEntities<TextMarkerEntity>(null, RohrnetzLayers.HZOBJ.CadLayerID).Select(e => e.Handle);
            cadDocument.CadObjects.Erase(entityHandles);

            entityHandles = cadDocument.GetEntityRepository().GetEntities<CheckedMarkerEntity>(null, RohrnetzLayers.HZOBJ.CadLayerID).Select(e => e.Handle);
            cadDocument.CadObjects.Erase(entityHandles);
        }

        /// <summary>
        /// Returns null when the document is registered but is not a DWG document.
        /// GetDocument(string) throws when the handle's GUID is not registered.
        /// </summary>
        public CadDocument GetCadDocument(string handle)
        {
            return (GetDocument(handle) as IDwgDocument)?.CadDocument;
        }

        public CadDocument GetCadDocument(Guid documentGuid)
        {
            return (GetDocument(documentGuid) as IDwgDocument)?.CadDocument;
        }

        /// <summary>
        /// Flattens the consumer lists of every registered calculation. ToList runs the query once,
        /// so each consumer gets its HLDocumentId and HLDocumentName stamped before the caller sees
        /// it.
        /// </summary>
        public IEnumerable<IDHCIObjHeizflaechenBasisDaten> GetDhciHeizflaechenList(double abstandWandCm, bool onlyChangedVerbraucher = false, bool onlyDhciRooms = false)
        {
            var listHeizflaechenList = _heizlastInstances.SelectMany(item => GetVerbraucherList(abstandWandCm, item.Key, onlyChangedVerbraucher, onlyDhciRooms));
            return listHeizflaechenList.ToList();
        }

        /// <summary>
        /// Returns null for an unknown GUID instead of throwing.
        /// </summary>
        public IDocument GetDocument(Guid documentGuid)
        {
            if (_documents.ContainsKey(documentGuid) == false)
                return null;

            return _documents[documentGuid];
        }

        /// <summary>
        /// The handle is parsed as an object link, and its document GUID must be registered.
        /// Otherwise Guid.Parse or the dictionary indexer throws.
        /// </summary>
        public IDocument GetDocument(string handle)
        {
            return _documents[Guid.Parse(GetDocumentGuidFromHandle(handle))];
        }

        public HHInstance TryGetHHInstance(IDwgDocument document)
        {
            return TryGetHHInstance(document.GetDocumentGuid());
        }

        /// <summary>
        /// Returns null for an unregistered GUID. Callers such as
        /// AktualisiereAlleVerbraucherZuordnungen and DeleteFaultyZuordnungen use this to skip
        /// entities whose calculation is not registered.
        /// </summary>
        public HHInstance TryGetHHInstance(Guid guid)
        {
            if (!_heizlastInstances.ContainsKey(guid))
                return null;

            return _heizlastInstances[guid];
        }

        /// <summary>
        /// Keeps the first-seen order and adds each distinct instance once, even when it is
        /// registered under several GUIDs.
        /// </summary>
        public IEnumerable<HHInstance> GetHHInstances()
        {
            var instances = new List<HHInstance>();
            foreach (var kvp in _heizlastInstances)
            {
                if (!instances.Contains(kvp.Value))
                {
                    instances.Add(kvp.Value);
                }
            }
            return instances;
        }

        /// <summary>
        /// Maps a link built from this drawing's GUID and the entity's handle string to each
        /// heating-surface entity on the HZOBJ layer. Other entity types on that layer are filtered
        /// out by the type test. Add throws ArgumentException if two entities produce equal links.
        /// </summary>
        public SortedDictionary<IObjectLink, HeizflaechenBasisEntity> GetHeizflaechenEntities(ICadDocument cadDocument)
        {
            var entities = new SortedDictionary<IObjectLink, HeizflaechenBasisEntity>();
            var cadDocumentGuid = cadDocument.ObjectRepository.GetObject<CadDocumentGuid>().Guid;
            foreach (var entity in cadDocument.Drawing.GetEntityRepository().GetEntities(null, RohrnetzLayers.HZOBJ.CadLayerID).Where(entity => entity is HeizflaechenBasisEntity)
                .Select(entity => new
                {
                    ObjectLink = new ObjectLink
                    {
                        DocumentId = cadDocumentGuid,
                        ObjectId = entity.Handle.ToString()
                    },
                    Entity = entity as HeizflaechenBasisEntity
                }))
            {
                entities.Add(entity.ObjectLink, entity.Entity);
            }
            return entities;
        }

        /// <summary>
        /// Throws KeyNotFoundException when cadDocumentGuid has no registered calculation, and
        /// returns an empty list when the plan returns null. Each consumer is stamped with the
        /// calculation's GUID and file name. AddHeizflaeche, UpdateHeizflaechenSymbole and
        /// ErneuereHeizflaechenZuordnungen later use that GUID to find the right plan.
        /// </summary>
        public IEnumerable<IDHCIObjHeizflaechenBasisDaten> GetVerbraucherList(double abstandWandCm, Guid cadDocumentGuid, bool onlyChangedVerbraucher, bool onlyDhciRooms)
        {
            var dhciHeizflaechenBasisDatasList = new List<IDHCIObjHeizflaechenBasisDaten>();
            var dhciHeizflaeche = _heizlastInstances[cadDocumentGuid].Plan.GetVerbraucherList(onlyChangedVerbraucher, onlyDhciRooms, abstandWandCm);

            if (dhciHeizflaeche != null)
            {
                foreach (var heizflaeche in dhciHeizflaeche)
                {
                    var heizflaechenBasisDaten = heizflaeche as IDHCIObjHeizflaechenBasisDaten;
                    heizflaechenBasisDaten.HLDocumentId = cadDocumentGuid;
                    // The name lookup is cached per GUID string, so searching the project's
                    // documents happens once per calculation.
                    heizflaechenBasisDaten.HLDocumentName = TryGetHeizlastDocumentName(cadDocumentGuid.ToString());
                    dhciHeizflaechenBasisDatasList.Add(heizflaechenBasisDaten);

                }
            }

            return dhciHeizflaechenBasisDatasList;
        }

        /// <summary>
        /// Searches all documents of the active project. For heat-load documents it compares the
        /// GUID of their HH; for other documents it compares the CadDocumentGuid in their object
        /// repository. SingleOrDefault throws InvalidOperationException if two documents match.
        /// When nothing matches, Path.GetFileNameWithoutExtension(null) yields null and that null
        /// is cached, so later calls return null without searching again.
        /// </summary>
        private string TryGetHeizlastDocumentName(string heizflächenDokumentId)
        {
            if (_heizlastDocumentNames.ContainsKey(heizflächenDokumentId) == false)
            {
                var heizlastDocument = StudioEngine.Projects.ActiveProject
                    .GetAllDocumentsWhere(doc => true)
                        .OfType<IDocument>()
                            .SingleOrDefault(doc =>
                            {
                                var heizlastDoc = doc as IHeizlastDocument;
                                if (heizlastDoc != null)
                                {
                                    if (heizlastDoc.HH == null)
                                        return false;

                                    var guidString = heizlastDoc.HH.GetGUID();
                                    if (string.IsNullOrEmpty(guidString))
                                        return false;

                                    // Parsing and reformatting normalizes the stored GUID text to
                                    // the lowercase hyphenated form that Guid.ToString() produced
                                    // for the key, so a value written with braces or in uppercase
                                    // still matches.
                                    return Guid.Parse(guidString).ToString() == heizflächenDokumentId;
                                }
                                else
                                {
                                    if (doc.ObjectRepository == null)
                                        return false;

                                    return doc.ObjectRepository.GetObject<CadDocumentGuid>().Guid.ToString() == heizflächenDokumentId;
                                }
                            });

                // Entries are added here and nothing in this class removes them.
                _heizlastDocumentNames.Add(heizflächenDokumentId, Path.GetFileNameWithoutExtension(heizlastDocument?.FileName));

            }

            return _heizlastDocumentNames[heizflächenDokumentId];
        }

        /// <summary>
        /// Places symbols for consumers of this drawing's own calculation, limited to rooms known
        /// to the calculation (onlyDhciRooms true). A consumer is placed only if none of its links
        /// points to an existing symbol here and it lies in the selected floors or rooms. The
        /// drawing must be registered with a calculation, because .Plan is read from the
        /// TryGetHHInstance result without a null check.
        /// </summary>
        public void PlatziereAlleVerbraucher(ICadDocument cadDocument, AnschlussArt anschluassArt, VentilPosition ventilPosition, double abstandWandCm, IEnumerable<EtagenEntity> etagenEntities,
             IEnumerable<RaumEntity> raumEntities, IExceptionalProgressIndicator progressIndicator)
        {
            using (new AllLayersVisibleSection(cadDocument.Drawing))
            {
                var plan = TryGetHHInstance(cadDocument.EngineDocument).Plan;
                var dhciVerbraucherList = GetVerbraucherList(abstandWandCm, cadDocument.EngineDocument.GetDocumentGuid(), false, true).ToArray();
                var heizflaechenEntities = GetHeizflaechenEntities(cadDocument);

                // All returns true for an empty sequence, so consumers without any stored ids are
                // kept. A consumer with one link to an existing symbol and another to a deleted
                // one is dropped entirely.
                dhciVerbraucherList = dhciVerbraucherList.Where(
                        dhciVerbraucher => dhciVerbraucher.GetIdsAsStringArray().All(
                            id => !heizflaechenEntities.ContainsKey(ObjectLink.CreateObjectLink(id))))
                    .ToArray();

                // This Select is deferred and runs again each time IsHeizflaecheSelected
                // enumerates it.
                var raumEntityHandles = raumEntities.Select(entity => entity.Handle);
                dhciVerbraucherList = dhciVerbraucherList.Where(dhciVerbraucher => dhciVerbraucher.IsHeizflaecheSelected(cadDocument.Drawing, etagenEntities, raumEntityHandles))
                    .ToArray();

                // Every consumer increments the progress value exactly once, including skipped
                // ones, so the value ends at this maximum.
                progressIndicator.ProgressMaximum = dhciVerbraucherList.Length;
                var heizflaechenIndex = 0;
                foreach (var dhciVerbraucher in dhciVerbraucherList)
                {
                    Point3d position = dhciVerbraucher.GetHeizflaechenPosition();
                    var rotationZ = 0.0;
                    // The rotation comes from the vector between the first two coordinates, for
                    // example (0,0) to (0,2) gives the vector (0,2). With a single point the
                    // rotation stays 0.
                    if (dhciVerbraucher.Count > 1)
                        rotationZ = CadMath.GetRotation(new Vector2d(dhciVerbraucher.GetCoordX(1) - dhciVerbraucher.GetCoordX(0), dhciVerbraucher.GetCoordY(1) - dhciVerbraucher.GetCoordY(0)));

                    // Only the exact empty string counts as an undefined radiator type. Such
                    // consumers get an error message and are not counted as placed.
                    if (dhciVerbraucher.GraphischerTyp == "")
                    {
                        HaustechnikContext.HaustechnikToolbarViewModel.HeizlastMessages.Add(new Message(
                            $"Die Heizfläche {dhciVerbraucher.AsString()} kann nicht platziert werden, da der Heizkörpertyp nicht definiert wurde. Bitte den Heizkörpertyp in der Heizflächenauslegung unter Vorgaben Heizkörper definieren.",
                            "MSG_HeizflaecheKannNichtPlatziertWerden", MessageLevel.Error), true);
                    }
                    else
                    {
                        PlatziereHeizflaeche(cadDocument, dhciVerbraucher, position, rotationZ, anschluassArt, ventilPosition);
                        heizflaechenIndex++;
                    }
                    progressIndicator.ProgressValue = progressIndicator.ProgressValue + 1;
                }

                // Placing only queued the new ids through AddHeizflaeche; they are written to the
                // plan here, once, after all placements.
                plan.CommitVerbraucherWithNewIDsCollection();

                // The parameterless overload rebuilds the list from
                // HaustechnikContext.ActiveDocument and all calculations, not from the cadDocument
                // passed in.
                RefreshVerbraucherListe();

                // The count includes only consumers that were actually placed, not those rejected
                // for an empty radiator type.
                HaustechnikContext.HaustechnikToolbarViewModel.HeizlastMessages.Add(new Message($"{heizflaechenIndex:d} Heizflächen eingefügt.", "MSG_HeizflaechenEingefuegt", MessageLevel.Information), true);
            }
        }

        /// <summary>
        /// The factory builds a new entity and symbol from the consumer data, position, rotation
        /// and connection settings. AddHeizflaeche then inserts them with multiple assignments
        /// allowed. The caller must still commit the plan's collected ids.
        /// </summary>
        public void PlatziereHeizflaeche(ICadDocument cadDocument, IDHCIObjHeizflaechenBasisDaten heizflaeche, Point3d position, double rotation, AnschlussArt anschlussArt, VentilPosition ventilPosition)
        {
            var factory = new HeizflaechenFactory
            {
                CadDocument = cadDocument.Drawing,
                DrawingType = cadDocument.EngineDocument.DrawingInfo.DrawingType.ToString(),
                Heizflaeche = heizflaeche,
                Position = position,
                RotationZ = rotation,
                HeizkoerperAnschlussArt = anschlussArt,
                HeizkoerperVentilPosition = ventilPosition
            };
            factory.CreateEntityAndSymbol();
            AddHeizflaeche(cadDocument, heizflaeche, factory.HeizflaechenEntity, factory.HeizflaechenSymbol, true);
        }

        /// <summary>
        /// Uses the active document, all registered calculations and a wall distance of 0.
        /// </summary>
        public void RefreshVerbraucherListe()
        {
            RefreshVerbraucherListe(HaustechnikContext.ActiveDocument, GetDhciHeizflaechenList(abstandWandCm: 0));
        }

        /// <summary>
        /// Builds a new Raumbuch from the given list and forwards its property changes as changes
        /// of VerbraucherRaumbuch. It then refreshes the Raumbuch's assignments against the given
        /// drawing, passing the optional cancellation source on.
        /// </summary>
        public void RefreshVerbraucherListe(ICadDocument cadDocument, IEnumerable<IDHCIObjHeizflaechenBasisDaten> dhciHeizflaechenList, CancellationTokenSource cancellationTokenSource = null)
        {
            _verbraucherRaumbuch = new Raumbuch(dhciHeizflaechenList);
            _verbraucherRaumbuch.PropertyChanged += VerbraucherRaumbuchPropertyChanged;
            _verbraucherRaumbuch.RefreshZuordnungen(cadDocument, cancellationTokenSource);
        }

        /// <summary>
        /// Reads the drawing's GUID from its object repository and registers the drawing's engine
        /// document under it.
        /// </summary>
        public void RegisterDocument(CadDocument cadDocument, HHInstance hhInstance)
        {
            var guid = cadDocument.ObjectRepository.GetObject<CadDocumentGuid>().Guid;
            RegisterDocument(cadDocument.EngineDocument, guid, hhInstance);
        }

        /// <summary>
        /// Removing the GUID first makes re-registration replace the old entries, so the Add calls
        /// below cannot hit a duplicate key. With a null hhInstance only the document is stored,
        /// and any calculation previously registered under that GUID is dropped.
        /// </summary>
        public void RegisterDocument(IDocument document, Guid documentGuid, HHInstance hhInstance)
        {
            RemoveGuid(documentGuid);
            if (hhInstance != null)
            {
                _heizlastInstances.Add(documentGuid, hhInstance);
                // The cover sheet is pushed into every registered calculation each time one is
                // added, not only into the new one.
                AktualisiereProjektDatenInAltemRechenkern(_projectServices.ActiveProject.ProjektDeckblatt);
            }

            _documents.Add(documentGuid, document);
        }

        /// <summary>
        /// Does nothing when the entity has no handle or its root calculation is not registered.
        /// Otherwise the id passed to the plan is the entity's DHCI id, a semicolon and the surface
        /// index; for an id "X" and index 2 it is "X;2".
        /// </summary>
        public void ResetDhciHeizflaechenZuordnung(HeizflaechenBasisEntity heizflaeche, ICadDocument cadDocument)
        {
            if (heizflaeche.Handle != null)
            {
                var hhInstance = TryGetHHInstance(heizflaeche.HeizflaechenNummer.RootDocument);
                if (hhInstance == null) return;
                hhInstance.Plan.ResetHeizflaechenZuordnung(heizflaeche.CreateDhciId(cadDocument) + ";" + heizflaeche.HeizflaechenNummer.HeizflaechenIndex);
            }
        }

        public void SelectObjects(IEnumerable<TalrovelSelectedObject> dpniObjects)
        {
            // The null-conditional skips the call when the toolbar view model is null.
            HaustechnikToolbarViewModel?.SelectObjects(dpniObjects);
        }

        /// <summary>
        /// Finds the GUID under which this document is stored. If the document is not registered,
        /// SingleOrDefault yields Guid.Empty and RemoveGuid removes nothing unless Guid.Empty
        /// itself was registered. If the document is stored under two GUIDs, SingleOrDefault
        /// throws.
        /// </summary>
        public void UnRegisterDocument(IDocument document)
        {
            var guid = _documents.Where(item => item.Value == document).Select(item => item.Key).SingleOrDefault();
            RemoveGuid(guid);
        }

        /// <summary>
        /// Removes only the calculation entry; the document stays registered, so GetDocument still
        /// finds it.
        /// </summary>
        public void UnRegisterHeizlast(IDocument document)
        {
            var guid = _documents.Where(item => item.Value == document).Select(item => item.Key).SingleOrDefault();
            RemoveHeizlastGuid(guid);
        }

        /// <summary>
        /// Regenerates symbols of this drawing's calculation that are linked to existing entities
        /// and are selected, either through floors and rooms or through the explicit entity
        /// selection. A symbol is replaced only when the rebuilt symbol differs from it or its
        /// position moved. Replacing swaps the consumer's link from the old entity to the new one,
        /// and the new ids are committed once after the loop.
        /// </summary>
        public void UpdateHeizflaechenSymbole(ICadDocument cadDocument, AnschlussArt anschlussArt, VentilPosition ventilPosition, double abstandWandCm, IEnumerable<EtagenEntity> etagenEntities,
            IEnumerable<RaumEntity> raumEntities, IEnumerable<HeizflaechenBasisEntity> selectedHeizflaechenEntities, IExceptionalProgressIndicator progressIndicator)
        {
            using (new AllLayersVisibleSection(cadDocument.Drawing))
            {
                // Text markers are collected from the whole drawing with no layer filter. Markers
                // pointing at a replaced symbol are erased below.
                var textMarkers = cadDocument.Drawing.GetEntityRepository().GetEntities<TextMarkerEntity>().ToList();

                var documentGuid = cadDocument.ObjectRepository.GetObject<CadDocumentGuid>().Guid;
                var dhciHeizflaechenList = GetVerbraucherList(abstandWandCm, documentGuid, false, false).ToList();
                var heizflaechenEntities = GetHeizflaechenEntities(cadDocument);
                // The indexer throws KeyNotFoundException if this drawing has no registered
                // calculation.
                var plan = _heizlastInstances[documentGuid].Plan;

                var raumEntityHandles = raumEntities.Select(entity => entity.Handle);

                // Produces one pair per stored id, so a consumer linked to two symbols in this
                // drawing yields two pairs and both symbols are checked. Pairs are kept only if
                // their link maps to an entity here and the consumer is selected or the entity was
                // selected explicitly. For explicit selection, ObjectId and DocumentId are
                // compared field by field instead of through the dictionary.
                var objectLinksToVerbraucher = dhciHeizflaechenList
                    .Select(dhciVerbraucher => new
                    {
                        DhciVerbraucher = dhciVerbraucher,
                        Ids = dhciVerbraucher.GetIdsAsStringArray()
                    }).SelectMany(a => a.Ids, (a, id) => new
                    {
                        ObjectLink = ObjectLink.CreateObjectLink(id),
                        DhciVerbraucher = a.DhciVerbraucher
                    })
                    .ToList()
                    .Where(verbraucher =>
                          heizflaechenEntities.ContainsKey(verbraucher.ObjectLink) &&
                          (verbraucher.DhciVerbraucher.IsHeizflaecheSelected(cadDocument.Drawing, etagenEntities, raumEntityHandles) ||
                           selectedHeizflaechenEntities.Any(he =>
                           {
                               var objectLink = new ObjectLink { DocumentId = documentGuid, ObjectId = he.Handle };
                               return objectLink.ObjectId == verbraucher.ObjectLink.ObjectId && objectLink.DocumentId == verbraucher.ObjectLink.DocumentId;
                           }))
                    ).Select(verbraucher => new
                    {
                        HeizflaechenEntity = heizflaechenEntities[verbraucher.ObjectLink],
                        DhciVerbraucher = verbraucher.DhciVerbraucher
                    })
                    .ToList();

                // Every pair advances progress once, either in the early continue or at the end of
                // the loop body.
                progressIndicator.ProgressMaximum = objectLinksToVerbraucher.Count;
                var heizflaechenIndex = 0;
                foreach (var item in objectLinksToVerbraucher)
                {
                    var heizflaechenEntity = item.HeizflaechenEntity;
                    var heizflaeche = item.DhciVerbraucher;
                    if (heizflaeche.GraphischerTyp == "")
                    {
                        HaustechnikContext.HaustechnikToolbarViewModel.HeizlastMessages.Add(new Message(
                           $"Die Heizfläche {heizflaeche.AsString()} kann nicht aktualisiert werden, da der Heizkörpertyp nicht definiert wurde. Bitte den Heizkörpertyp in der Heizflächenauslegung unter Vorgaben Heizkörper definieren.",
                           "MSG_HeizflaecheKannNichtAktualisiertWerden", MessageLevel.Error), true);
                    }
                    else
                    {
#pragma warning disable 612
                        // The existing block reference keeps its rotation. Its position is kept
                        // too, unless the entity uses auto-update, in which case the position is
                        // recalculated from the consumer.
                        var rotation = ((CadBlockReference)(heizflaechenEntity.GetCadObject())).RotationZ;
                        var position = heizflaechenEntity.UseAutoUpdatePosition() ? heizflaeche.GetHeizflaechenPosition() : ((CadBlockReference)heizflaechenEntity.GetCadObject()).Position;

                        // The clone receives the new data while the original stays in the drawing,
                        // so the two can be compared before anything is erased.
                        var heizflaecheNeu = heizflaechenEntity.Clone() as HeizflaechenBasisEntity;

                        heizflaecheNeu.SetDhciDaten(heizflaeche);

                        var factory = new HeizflaechenFactory
                        {
                            CadDocument = cadDocument.Drawing,
                            DrawingType = cadDocument.Drawing.DrawingInfo.DrawingType.ToString(),
                            Heizflaeche = heizflaeche,
                            Position = position,
                            RotationZ = rotation,
                            HeizflaechenEntity = heizflaecheNeu,
                            HeizkoerperAnschlussArt = anschlussArt,
                            HeizkoerperVentilPosition = ventilPosition
                        };
                        factory.CreateEntityAndSymbol();

                        // The symbol is switched to temporary mode and its CadObject reset before
                        // the comparison; it is switched back below only if the symbol is actually
                        // replaced.
                        factory.HeizflaechenSymbol.IsTemporary = true;
                        factory.HeizflaechenSymbol.CadObject = null;
                        var temporarySymbol = factory.HeizflaechenSymbol.CadObject;
                        // Uses exact Point3d equality with the old center point, so any coordinate
                        // difference counts as a change. Unchanged symbols are skipped, and
                        // progress is advanced here because the continue bypasses the increment at
                        // the end of the loop.
                        if (heizflaechenEntity.IsEqualSymbol(heizflaecheNeu) && position == heizflaechenEntity.GetCadObject().CenterPoint)
#pragma warning restore 612
                        {
                            progressIndicator.ProgressValue = progressIndicator.ProgressValue + 1;
                            continue;
                        }

                        // From here the symbol is replaced. The temporary flag is cleared and
                        // CadObject reset again before the object is added to the drawing.
                        factory.HeizflaechenSymbol.IsTemporary = false;
                        factory.HeizflaechenSymbol.CadObject = null;

                        var options = new SmartEraseOptions
                        {
                            SchliesseLeitungsLücken = false
                        };

                        // The old entity is cleared in a fixed order: its markers are erased, its
                        // own assignment and its DHCI assignment in the calculation are reset, and
                        // then it is erased with the given options and the component repository.
                        textMarkers.Where(e => e.MarkedEntityHandle == heizflaechenEntity.Handle).Erase();
                        heizflaechenEntity.ResetZuordnung();
                        heizflaechenEntity.ResetDhciZuordnung(cadDocument);
                        heizflaechenEntity.SmartErase(options, _bauteilRepository);

                        // The new symbol is added only after the old entity has been erased.
                        cadDocument.Drawing.CadObjects.Add(factory.HeizflaechenSymbol.CadObject, true);

                        heizflaecheNeu.SetZuordnung(((CadDocument)cadDocument).EngineDocument.DrawingInfo.DrawingType.ToString());
                        // The new entity records the id of the symbol it was built from.
                        heizflaecheNeu.OriginalSymbolId = factory.HeizflaechenSymbol.SymbolId;
                        heizflaecheNeu.UpdateDrawing(true, false);

                        // The consumer's link is moved from the old handle to the new one. The
                        // consumer is then queued so the plan writes the changed ids on commit.
                        heizflaeche.EraseId(heizflaechenEntity.CreateObjectLink(cadDocument));
                        heizflaeche.AddObjectLink(heizflaecheNeu.CreateObjectLink(cadDocument));

                        plan.CollectVerbraucherWithNewId(heizflaeche);

                        // The message carries the new symbol's handle, which ties the message
                        // entry to that symbol.
                        HaustechnikContext.HaustechnikToolbarViewModel.HeizlastMessages.Add(new HeizlastMessage($"{heizflaecheNeu.LocalizedEntityTypeName} {heizflaecheNeu.HeizflaechenNummer} aktualisiert.", "MSG_HeizflaecheAktualisiert", MessageLevel.Information, factory.HeizflaechenSymbol.CadObject.Handle), true);
                        heizflaechenIndex++;
                    }
                    progressIndicator.ProgressValue = progressIndicator.ProgressValue + 1;
                }

                // A single commit after the loop writes all ids queued by the replacements.
                plan.CommitVerbraucherWithNewIDsCollection();

                RefreshVerbraucherListe();

                HaustechnikContext.HaustechnikToolbarViewModel.HeizlastMessages.Add(new Message($"{heizflaechenIndex:d} Heizflächen aktualisiert.", "MSG_HeizflaechenAktualisiert", MessageLevel.Information), true);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Cache from a calculation GUID string (lowercase hyphenated) to the file name without
        /// extension; a value may be null.
        /// </summary>
        private readonly Dictionary<string, string> _heizlastDocumentNames = new Dictionary<string, string>();

        /// <summary>
        /// Does nothing unless the active project's active document is a DWG document. Only items
        /// whose entity is already assigned receive the consumer data, and they use the drawing
        /// type of the active document.
        /// </summary>
        internal void AktualisiereHeizflaechenDaten(SortedDictionary<IObjectLink, HeizflaechenItem> inCadExistingDhciHeizflaechen, CancellationTokenSource cancellationTokenSource = null)
        {
            var documentService = ServiceLocator.Resolve<IProjectServices>();
            var document = documentService.ActiveProject?.ActiveDocument as IDwgDocument;
            if (document != null)
            {
                foreach (var heizflaechenItem in inCadExistingDhciHeizflaechen
                    .Where(heizflaechenItem => heizflaechenItem.Value.HeizflaechenEntity.Zugeordnet)
                    .Select(heizflaechenItem => heizflaechenItem.Value))
                {
                    heizflaechenItem.HeizflaechenEntity.SetDhciDaten(heizflaechenItem.DhciHeizflaeche);
                    heizflaechenItem.HeizflaechenEntity.SetZuordnung(document.DrawingInfo.DrawingType.ToString());
                    heizflaechenItem.HeizflaechenEntity.UpdateDrawing(true, false);
                }
            }
        }

        /// <summary>
        /// Commits the queued new ids in every registered plan; ErneuereHeizflaechenZuordnungen
        /// calls this because its matches can come from several calculations.
        /// </summary>
        internal void CommitVerbraucherWithNewIDsCollections()
        {
            foreach (var plan in GetPlans())
            {
                plan.CommitVerbraucherWithNewIDsCollection();
            }
        }

        /// <summary>
        /// Numbers whose root calculation is not registered are skipped. After all resets, the
        /// Raumbuch is rebuilt from the active document.
        /// </summary>
        internal void DeleteFaultyZuordnungen(IEnumerable<HeizflächenNummerMitDocumentGuid> heizflächenNummern)
        {
            foreach (var heizflächenNummer in heizflächenNummern)
            {
                var hhInstance = TryGetHHInstance(heizflächenNummer.RootDocument);
                if (hhInstance == null)
                {
                    continue;
                }

                // Suche nach "GuidString|HeizflaechenNummerToString". In der DHCI Datenbank werden
                // Dokument-IDs ohne geschweifte Klammern geschrieben (00000-00000...)
                var id = string.Format("{0}|{1}", heizflächenNummer.DocumentGuid, heizflächenNummer);
                hhInstance.Plan.ResetHeizflaechenZuordnungByNumber(id);
            }
            RefreshVerbraucherListe();
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, each data interface is paired only with its
        /// own entity types.
        /// </summary>
        private bool AreCorrespondingTypes(HeizflaechenBasisEntity heizflaechenEntity, IDHCIObjHeizflaechenBasisDaten heizflaechenBasisDaten)
        {
            // Underfloor data matches only the underfloor type; radiator data matches the two-pipe
            // and single-pipe radiator types.
            return heizflaechenBasisDaten is IDHCIObjFlaechenheizung && heizflaechenEntity.HeizflaechenTyp == HeizflaechenTyp.Flächenheizung ||
                   heizflaechenBasisDaten is IDHCIObjHeizkoerper && (heizflaechenEntity.HeizflaechenTyp == HeizflaechenTyp.Zweirohrheizkörper || heizflaechenEntity.HeizflaechenTyp == HeizflaechenTyp.Einrohrheizkörper);
        }

        /// <summary>
        /// Re-links entities by matching number text. Entities without a number are skipped, and a
        /// type mismatch gives a warning instead of a link. When zuordnungenErgänzen is false, the
        /// consumer's Ids are cleared before the new link is added, so it ends up linked only to
        /// this entity. For example, if two entities carry the same number, the second one replaces
        /// the first's link. When it is true, the link is appended to the existing ones.
        /// </summary>
        internal void ErneuereHeizflaechenZuordnungen(ICadDocument cadDocument, IEnumerable<HeizflaechenBasisEntity> heizflaechenEntities, bool zuordnungenErgänzen)
        {
            // Consumers from all calculations are gathered once, before the loop.
            var heizflaechenBasisDatasList = GetAllDhciVerbrauchers().ToArray();
            using (new AllLayersVisibleSection(cadDocument.Drawing))
            {
                int count = 0;
                foreach (var entity in heizflaechenEntities.ToArray())
                {
                    string verbraucherNummer;
                    if (entity.HeizflaechenNummer.HasValue())
                    {
                        verbraucherNummer = entity.HeizflaechenNummer.ToString();
                        // Consumer numbers are built with Guid.Empty and compared as strings with
                        // the entity's number text; the first match is used.
                        var matchingVerbraucher = heizflaechenBasisDatasList.FirstOrDefault(verbraucher => verbraucher.CreateHeizflaechenNummer(Guid.Empty).ToString() == verbraucherNummer);
                        if (matchingVerbraucher != null)
                        {
                            if (!AreCorrespondingTypes(entity, matchingVerbraucher))
                            {
                                HaustechnikContext.HaustechnikToolbarViewModel.HeizlastMessages.Add(new HeizlastMessage($"{entity.LocalizedEntityTypeName} {entity.HeizflaechenNummer} Heizflächenzuordnung nicht wiederhergestellt, da das Zeichnungssymbol nicht zum Heizflächentyp in der Heizflächenberechnung passt.", "MSG_HeizflaechenZuordnungAktualisiert", MessageLevel.Warning, entity.Handle), true);
                            }
                            else
                            {
                                entity.SetDhciDaten(matchingVerbraucher);
                                entity.Zugeordnet = true;
                                entity.UpdateDrawing(true, false);
                                count++;
                                if (!zuordnungenErgänzen)
                                    ((DHCIObjHeizflaechenBasisDaten)matchingVerbraucher).Ids = "";
                                matchingVerbraucher.AddObjectLink(entity.CreateObjectLink(cadDocument));

                                // Uses the calculation the matched consumer came from.
                                var plan = _heizlastInstances[matchingVerbraucher.HLDocumentId].Plan;
                                plan.CollectVerbraucherWithNewId(matchingVerbraucher);

                                HaustechnikContext.HaustechnikToolbarViewModel.HeizlastMessages.Add(new HeizlastMessage($"{entity.LocalizedEntityTypeName} {entity.HeizflaechenNummer} aktualisiert.", "MSG_HeizflaechenZuordnungAktualisiert", MessageLevel.Information, entity.Handle), true);
                            }
                        }
                    }
                }

                HaustechnikContext.HaustechnikToolbarViewModel.HeizlastMessages.Add(new Message($"{count:d} Zuordnungen wiederhergestellt.", "MSG_HeizflaechenZuordnungenAktualisiert", MessageLevel.Information), true);
            }
            // Commit and refresh run after the visible-layers scope has ended.
            CommitVerbraucherWithNewIDsCollections();
            RefreshVerbraucherListe();
        }

        /// <summary>
        /// Union drops consumers that compare equal. In contrast, GetDhciHeizflaechenList flattens
        /// with SelectMany and keeps duplicates.
        /// </summary>
        private IEnumerable<IDHCIObjHeizflaechenBasisDaten> GetAllDhciVerbrauchers()
        {
            var heizflaechenBasisDatasList = new List<IDHCIObjHeizflaechenBasisDaten>();
            foreach (var kvp in _heizlastInstances)
            {
                heizflaechenBasisDatasList = heizflaechenBasisDatasList.Union(GetVerbraucherList(0, kvp.Key, false, false)).ToList();
            }
            return heizflaechenBasisDatasList;
        }

        /// <summary>
        /// The handle is parsed as an object link, and its document GUID is formatted for
        /// GetDocument(string) to parse back.
        /// </summary>
        private static string GetDocumentGuidFromHandle(string handle)
        {
            return ObjectLink.CreateObjectLink(handle).DocumentId.ToString();
        }

        /// <summary>
        /// Deferred: evaluated when enumerated, with one plan per registered key and no removal of
        /// duplicates.
        /// </summary>
        private IEnumerable<IDHCIPlan> GetPlans()
        {
            return _heizlastInstances.Select(item => item.Value.Plan);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void RemoveHeizlastGuid(Guid guid)
        {
            if (_heizlastInstances.ContainsKey(guid))
            {
                _heizlastInstances.Remove(guid);
            }

        }

        /// <summary>
        /// Removes the calculation entry and the document entry for the GUID; a GUID that is absent
        /// is ignored.
        /// </summary>
        private void RemoveGuid(Guid guid)
        {
            RemoveHeizlastGuid(guid);

            if (_documents.ContainsKey(guid))
            {
                _documents.Remove(guid);
            }
        }

        /// <summary>
        /// Markiert die Heizfläche dessen Datenbankeintrag den Link in den Grundriss besitzt.
        /// </summary>
        /// <param name="documentGuid">GUID identifiziert die Datenbank, in der der Datenbankeintrag existiert.</param>
        /// <param name="objectLink">Link auf den Datenbankeintrag.</param>
        /// <returns>True wenn der Datenbankeintrag gefunden wurde, sonst False.</returns>
        internal bool ShowObject(Guid? documentGuid, ObjectLink objectLink)
        {
            // A null GUID uses the active calculation instance of the toolbar base. Any other GUID
            // must be registered, or the indexer throws.
            return (documentGuid == null
                    ? HaustechnikToolbarViewModel.TalrovelBase.HH.ActiveHHInstance.Plan
                    : _heizlastInstances[documentGuid.Value].Plan)
                .ShowCounterpart(objectLink.CreateDhciId(documentGuid));
        }

        #endregion
        #region Event handler

        /// <summary>
        /// Any property change of the Raumbuch, whichever property it is, is reported as a change
        /// of VerbraucherRaumbuch.
        /// </summary>
        internal void VerbraucherRaumbuchPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(nameof(VerbraucherRaumbuch));
        }

        #endregion

        #region INotifyPropertyChanged interface
        
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// The event arguments are not read; the current cover sheet is taken from the active
        /// project instead.
        /// </summary>
        private void OnProjektDeckblattChanged(ProjektDeckblattChangedEvent eventArgs)
        {
            AktualisiereProjektDatenInAltemRechenkern(_projectServices.ActiveProject.ProjektDeckblatt);
        }

        /// <summary>
        /// Copies the project cover-sheet fields into cover-sheet data created by each plan and
        /// writes the result back with SetDeckblattDaten. The client (Bauherr) and property
        /// (Liegenschaft) sub-objects are dereferenced without null checks. The client's full name
        /// goes into BauherrSachbearbeiter.
        /// </summary>
        private void AktualisiereProjektDatenInAltemRechenkern(ProjektDeckblatt deckblatt)
        {
            // Da die weiteren Dokumente im Altsystem noch nicht unterstützt werden
            // sind die Daten des Projektdeckblattes im Studio und im Heizlastdokument nicht synchron.
            // Aus diesem Grund wird die Synchronisierung explizit hergestellt
            foreach (var instance in _heizlastInstances)
            {
                var deckblattDaten = instance.Value.Plan.CreateDeckblattDaten();
                // An empty date is written if the cover sheet has none; otherwise the date is
                // written as day.month.year, for example 05.03.2024.
                deckblattDaten.Datum = deckblatt.Datum?.ToString(format: "dd.MM.yyyy") ?? "";
                deckblattDaten.Bearbeiter = deckblatt.Bearbeiter;
                deckblattDaten.ProjektBezeichnung = deckblatt.ProjektBezeichnung;
                deckblattDaten.Sachbearbeiter = deckblatt.Sachbearbeiter;
                deckblattDaten.BauherrUnternehmen1 = deckblatt.Bauherr.UnternehmenZeile1;
                deckblattDaten.BauherrUnternehmen2 = deckblatt.Bauherr.UnternehmenZeile2;
                deckblattDaten.BauherrStraße = deckblatt.Bauherr.Straße;
                deckblattDaten.BauherrPostleitzahl = deckblatt.Bauherr.Postleitzahl;
                deckblattDaten.BauherrOrt = deckblatt.Bauherr.Ort;
                deckblattDaten.BauherrSachbearbeiter = deckblatt.Bauherr.VollständigerName;
                deckblattDaten.BauherrTelefon = deckblatt.Bauherr.Telefon;
                deckblattDaten.BauherrTelefax = deckblatt.Bauherr.Telefax;
                deckblattDaten.Bemerkung = deckblatt.Bemerkung;
                deckblattDaten.LiegenschaftLand = deckblatt.Liegenschaft.Land;
                deckblattDaten.LiegenschaftPostleitzahl = deckblatt.Liegenschaft.Postleitzahl;
                deckblattDaten.LiegenschaftOrt = deckblatt.Liegenschaft.Ort;
                deckblattDaten.LiegenschaftStraße = deckblatt.Liegenschaft.Straße;
                deckblattDaten.LiegenschaftGemarkung = deckblatt.Liegenschaft.Gemarkung;
                deckblattDaten.LiegenschaftFlurstueckNummer = deckblatt.Liegenschaft.FlurstueckNummer;
                instance.Value.Plan.SetDeckblattDaten(deckblattDaten);
            }
        }

        /// <summary>
        /// Every registered plan drops its assignments to external documents. The Raumbuch is then
        /// rebuilt from the active document and all calculations.
        /// </summary>
        public void LöscheExterneZuordnungen(IDrawing cadDocument)
        {
            foreach (var instance in _heizlastInstances)
            {
                instance.Value.Plan.ResetAllHeizflaechenZuordnungenToExternalDocuments();
            }
            RefreshVerbraucherListe();
        }
    }
}
