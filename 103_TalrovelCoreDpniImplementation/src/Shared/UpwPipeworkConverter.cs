/*
 * Converts a UPW drawing document into a mutable pipe network. Each component becomes a pipe
 * segment or a part from the component library, and is added with its connection points and their
 * media. Connector components are handled last, joining nodes of related media at their positions.
 * Errors are gathered in a logging block, and the first one aborts the conversion with an
 * exception. While reading components, section properties stored in component data are cached by
 * component id. ÜbernehmeTeilstreckenMerkmale reads that cache, so it only finds properties after
 * Convert has run for the same document.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Upw;
using Talrovel.Api.Upw.Extensions;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Exceptions;
using Talrovel.Common.PinkPersistence;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Model.Elements;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Persistence;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.IronPersistence.Mapper;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using PointWithMedium = Talrovel.Core.PipeNetwork.Model.PointWithMedium;
using RohrnetzBauteil = Talrovel.Core.PipeNetwork.Model.Bauteile.RohrnetzBauteil;
using BauteilFactory = Talrovel.Core.Hydraulic.Services.BauteilFactory;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile;

#endregion

namespace Talrovel.Core.Dpni.Implementation.Shared
{
    /// <summary>
    /// The type argument is the section-properties type that ResetTeilstreckenMerkmale instantiates
    /// when a section's properties are rebuilt from scratch.
    /// </summary>
    internal class UpwPipeworkConverter<TTeilstreckenMerkmalType> : IUpwPipeworkConverter
        where TTeilstreckenMerkmalType : TeilstreckenMerkmale, new()
    {
        #region Constants

        /// <summary>
        /// Keys of per-part section properties are this prefix, then the trade id if one is given,
        /// then the part's own id.
        /// </summary>
        private const string EinbauteilKeyPrefix = "eb";

        #endregion

        private readonly IBauteilFactory _bauteilFactory;
        private readonly IBauteilUndTeilstreckenMerkmaleSerializer _bauteilUndTeilstreckenMerkmaleSerializer;
        private readonly IGewerk _gewerk;
        private readonly IMessageCollection _messageCollection;
        private readonly IComponentRepository _bauteilRepository;
        /// <summary>
        /// Filled per component id while components are read, and looked up by the main part's
        /// ObjectId when section properties are applied.
        /// </summary>
        private readonly IDictionary<string, ErfassteTeilstreckenMerkmale> _erfassteTeilstreckenMerkmaleCache = new Dictionary<string, ErfassteTeilstreckenMerkmale>();

        #region Construction

        /// <summary>
        /// The mapper, data block mapping and program data path are used only to build the
        /// serializer that reads component data blocks.
        /// </summary>
        public UpwPipeworkConverter(IComponentRepository bauteilRepository, IBauteilFactory bauteilFactory, IIronMapper mapper, IDataBlockTypeMapping dataBlockTypeMapping, 
            IGewerk gewerk, IMessageCollection messageCollection, string programDataPath)
        {
            _bauteilRepository = bauteilRepository;
            _bauteilFactory = bauteilFactory;
            _gewerk = gewerk;
            _messageCollection = messageCollection;
            _bauteilUndTeilstreckenMerkmaleSerializer = new BauteilUndTeilstreckenMerkmaleSerializer(mapper, dataBlockTypeMapping, programDataPath);
        }

        #endregion

        #region Public methods

        public IMutablePipeNetwork Convert(UpwDocument upwDocument)
        {
            // The logging block scopes the messages, so the error check below sees only messages
            // raised during this conversion.
            using (_messageCollection.CreateLoggingBlock("UpwPipeworkConverter", false)) 
            {
                // Cleared first so that cached section properties from a previously converted
                // document cannot be applied to this one.
                _erfassteTeilstreckenMerkmaleCache.Clear();
                var network = new PipeNetworkBase
                {
                    IsNetworkSourceSchematicDrawing = upwDocument.IsNetworkSourceSchematicDrawing()
                };

                // Connectors are skipped in this loop and joined afterwards, so every pipe and
                // part is already in the network when nodes are connected at connector positions.
                foreach (var component in upwDocument.Components)
                {
                    ErfasseKomponente(component, network);
                }
                ErfasseRestlicheBauteile(upwDocument, network);

                // Per-object failures are logged rather than thrown, so every faulty object is
                // reported before the first error aborts. Warnings, such as a failed property
                // load, do not abort.
                var firstErrorMessage = _messageCollection.GetMessagesOfCurrentLoggingBlock()
                    .FirstOrDefault(m => m.Level >= MessageLevel.Error);

                if (firstErrorMessage != null)
                {
                    throw new Exception(firstErrorMessage.Text);
                }

                return network;
            }            
        }

        /// <summary>
        /// Three-valued result feeding IstErdVerlegt: true for ground sewage and ground rain media,
        /// null for None (unknown), and false for every other medium.
        /// </summary>
        public static bool? IstGrundleitungsMedium(UpwMedium medium)
        {
            if (medium == UpwMedium.SW_G || medium == UpwMedium.RW_G)
            {
                return true;
            }

            if (medium == UpwMedium.None)
            {
                return null;
            }

            return false;
        }

        /// <summary>
        /// Compared case-insensitively through ToUpperInvariant. A null layer throws a
        /// NullReferenceException.
        /// </summary>
        public static bool IstGrundleitungsLayer(string layer)
        {
            var layerUpperInvariant = layer.ToUpperInvariant();
            if (layerUpperInvariant == "RW_G" || layerUpperInvariant == "SW_G")
            {
                return true;
            }

            return false;
        }

        #endregion

        #region Private methods

        private void ErfasseKomponente(UpwComponent component, PipeNetworkBase network)
        {
            // Zero-point symbols, matched case-insensitively, produce no network object.
            if (component.SymbolId != null && component.SymbolId.ToUpperInvariant().Equals("NULLPUNKT"))
            
            {
                return;
            }
            
            try
            {
                // A null or empty symbol id, or PIPESEGMENT in any case, is a pipe. CONNECTOR,
                // matched only in exact case, is left for ErfasseRestlicheBauteile. Every other
                // symbol is looked up in the library.
                if (string.IsNullOrEmpty(component.SymbolId) || component.SymbolId.ToUpperInvariant().Equals("PIPESEGMENT"))
                {
                    ErfasseLeitung(component, network);
                }
                else if (component.SymbolId != "CONNECTOR")
                {
                    ErfasseBauteil(component, network, _gewerk);
                }
            }
            catch (InvalidDrawingObjectException ex)
            {
                _messageCollection.Add(ex, MessageLevel.Error);
            }
            catch (Exception ex)
            {                
                _messageCollection.Add(new InvalidDrawingObjectException(DitaTextFactory.Internal_BauteilFuerSymbolKannNichtErstelltWerden(component.SymbolId, ex.Message), component.Id), MessageLevel.Error);
            }
        }

        private void ErfasseRestlicheBauteile(UpwDocument upwDocument, PipeNetworkBase network)
        {
            try
            {
                // Uses the same exact-case CONNECTOR test as ErfasseKomponente, so these are
                // exactly the components skipped there.
                ConnectLayerVerbinder(upwDocument.Components.Where(c => c.SymbolId == "CONNECTOR"), network);
            }
            catch (Exception ex)
            {
                _messageCollection.Add(ex, "MSG_FehlerErfasseRestlicheBauteile", MessageLevel.Error);
            }
        }

        /// <summary>
        /// Applies stored section properties to a computed section. It gathers properties from the
        /// relevant parts, looking each up under the trade key and falling back to the trade-less
        /// key. If two found entries carry different non-null section ids, the section is reset. If
        /// entries are found and every part without an entry has exactly one connection in the
        /// section's medium, the first entry replaces the section's properties; otherwise the
        /// section is reset. If no entry is found, the properties stay as they are.
        /// </summary>
        public void ÜbernehmeTeilstreckenMerkmale(Teilstrecke teilstrecke)
        {
            TeilstreckenMerkmale merkmaleAusZeichnung = null;
            var teilstreckenMerkmaleMultiplyDefined = false;
            var einbauteile = GetRelevanteEinbauteile(teilstrecke).ToArray();
            var eigeneTsMerkmaleSindInEinerAllerErfasstenTsMerkmale = true;
            // Takes the first non-null ground flag of the parts, then becomes true if any later
            // part is true. For example, null, false, true gives true, while false, null gives
            // false.
            bool? istErdVerlegtFürEigeneTsMerkmale = null;

            foreach (var einbauteil in einbauteile)
            {
                var rohrnetzbauteil = einbauteil.HauptBauteil;

                if (istErdVerlegtFürEigeneTsMerkmale == null)
                {
                    istErdVerlegtFürEigeneTsMerkmale = rohrnetzbauteil.IstErdVerlegt;
                }
                else if (rohrnetzbauteil.IstErdVerlegt == true)
                {
                    istErdVerlegtFürEigeneTsMerkmale = true;
                }
               

                // Parts whose main part has no cache entry are handled in the final else branch,
                // with the same single-connection test.
                if (_erfassteTeilstreckenMerkmaleCache.TryGetValue(rohrnetzbauteil.ObjectId, out var erfassteMerkmale))
                {
                    var einbauteilId = BerechneEinbauteilId(einbauteil, _gewerk.Id);
                    var merkmaleGefunden = erfassteMerkmale.Merkmale.TryGetValue(einbauteilId, out var merkmale);
                    // The trade-less entry is removed on every lookup. When the trade key is
                    // missing, the old entry is stored under the trade key, so later lookups find
                    // it directly.
                    var altemerkmale = TryRemoveAlteTeilstreckenMerkmale(einbauteil, erfassteMerkmale.Merkmale);

                    if (!merkmaleGefunden && altemerkmale != null)
                    {
                        merkmaleGefunden = true;
                        merkmale = altemerkmale;
                        erfassteMerkmale.Merkmale.Add(einbauteilId, altemerkmale);
                    }

                    if (merkmaleGefunden)
                    {
                        if (merkmaleAusZeichnung == null)
                        {
                            merkmaleAusZeichnung = merkmale;
                        }
                        else if (merkmaleAusZeichnung.TeilstreckenId != null
                            && merkmale.TeilstreckenId != null
                            && merkmaleAusZeichnung.TeilstreckenId != merkmale.TeilstreckenId)
                        {
                            teilstreckenMerkmaleMultiplyDefined = true;
                        }
                    }
                    else if (eigeneTsMerkmaleSindInEinerAllerErfasstenTsMerkmale
                        && GetAnschlussAnzahlVonMedium(rohrnetzbauteil.Anschlüsse, teilstrecke.Medium) != 1)
                    {
                        eigeneTsMerkmaleSindInEinerAllerErfasstenTsMerkmale = false;
                    }
                }
                else if (eigeneTsMerkmaleSindInEinerAllerErfasstenTsMerkmale 
                    && GetAnschlussAnzahlVonMedium(rohrnetzbauteil.Anschlüsse, teilstrecke.Medium) != 1)
                {
                    eigeneTsMerkmaleSindInEinerAllerErfasstenTsMerkmale = false;
                }
            }

            if (teilstreckenMerkmaleMultiplyDefined)
            {
                ResetTeilstreckenMerkmale(teilstrecke);
            }
            else
            {
                if (merkmaleAusZeichnung != null)
                {
                    if (!eigeneTsMerkmaleSindInEinerAllerErfasstenTsMerkmale)
                    {
                        ResetTeilstreckenMerkmale(teilstrecke);
                    }
                    else
                    {
                        ErsetzeTeilstreckenMerkmale(teilstrecke, merkmaleAusZeichnung);
                    }
                }
            }

            // Only drainage sections are affected. The ground flag is only raised from false to
            // true, never lowered, and a null aggregate leaves it unchanged.
            if (teilstrecke.Merkmale is AbwasserTeilstreckenMerkmale teilstreckenMerkmaleAbwasser)
            {
                if (teilstreckenMerkmaleAbwasser.IstErdverlegt != istErdVerlegtFürEigeneTsMerkmale && teilstreckenMerkmaleAbwasser.IstErdverlegt == false && istErdVerlegtFürEigeneTsMerkmale != null)
                {
                    teilstreckenMerkmaleAbwasser.IstErdverlegt = (bool)istErdVerlegtFürEigeneTsMerkmale;
                }
            }
        }

        /// <summary>
        /// Counts the connections whose medium equals the section's medium. A single match means
        /// the part touches the section at one end only.
        /// </summary>
        private int GetAnschlussAnzahlVonMedium(AnschlussCollection bauteilAnschlüsse, Medium teilstreckeMedium)
        {
            return bauteilAnschlüsse.Count(a => a.Medium == teilstreckeMedium);
        }

        /// <summary>
        /// The fresh instance keeps only the section id and, if set, the type from the drawing. All
        /// other properties fall back to the defaults of the type argument.
        /// </summary>
        private void ResetTeilstreckenMerkmale(Teilstrecke teilstrecke)
        {
            // Teilstreckenmerkmale zurücksetzen
            var ernenerteMerkmale = new TTeilstreckenMerkmalType() { TeilstreckenId = teilstrecke.TeilstreckenId };
            if(teilstrecke.Merkmale.TeilstreckenTypAusZeichnung != null)
                ernenerteMerkmale.TeilstreckenTypAusZeichnung = teilstrecke.Merkmale.TeilstreckenTypAusZeichnung;
            
            teilstrecke.SetMerkmale(ernenerteMerkmale);
        }

        /// <summary>
        /// Skips generated parts and main parts whose ObjectId is empty or contains an underscore.
        /// For each main part it keeps the part whose id sorts last in ordinal order. For example,
        /// ids "a1" then "b0" keep "b0", because Compare("a1", "b0") is negative.
        /// </summary>
        internal IEnumerable<Einbauteil> GetRelevanteEinbauteile(Teilstrecke teilstrecke)
        {
            var hauptbauteile = new Dictionary<IRohrnetzBauteil, Einbauteil>();

            foreach (var einbauteil in teilstrecke.Einbauteile)
            {
                var hauptBauteil = einbauteil.HauptBauteil;
                if (hauptBauteil.IstGeneriertesBauteil
                    || string.IsNullOrEmpty(hauptBauteil.ObjectId) || hauptBauteil.ObjectId.Contains('_'))
                {
                    continue;
                }

                if (!hauptbauteile.TryGetValue(hauptBauteil, out var bestesEinbauteil))
                {
                    hauptbauteile.Add(hauptBauteil, einbauteil);
                }
                else
                {
                    var bestesEinbauteilId = bestesEinbauteil.BerechneIdVonEinbauteil();
                    var neuesEinbauteilId = einbauteil.BerechneIdVonEinbauteil();


                    if (string.Compare(bestesEinbauteilId, neuesEinbauteilId, StringComparison.Ordinal) < 0)
                    {
                        hauptbauteile[hauptBauteil] = einbauteil;
                    }
                }
            }


            // Sorted by main part ObjectId so the result is deterministic, because
            // ÜbernehmeTeilstreckenMerkmale takes the first properties it finds.
            return hauptbauteile.Values.OrderBy(eb => eb.HauptBauteil.ObjectId);
        }

        /// <summary>
        /// Trade id "g" and part id "7" give "ebg7". A null trade id gives "eb7", the older key
        /// form that TryRemoveAlteTeilstreckenMerkmale looks for.
        /// </summary>
        private static string BerechneEinbauteilId(Einbauteil einbauteil, string gewerkId)
        {
            var einbauteilId = gewerkId != null
                ? EinbauteilKeyPrefix + gewerkId + einbauteil.BerechneIdVonEinbauteil()
                : EinbauteilKeyPrefix + einbauteil.BerechneIdVonEinbauteil();
            return einbauteilId;
        }

        /// <summary>
        /// Each connector must have exactly one connection, or Single throws. The exception then
        /// aborts the remaining connectors and is logged as one error by ErfasseRestlicheBauteile.
        /// </summary>
        private void ConnectLayerVerbinder(IEnumerable<UpwComponent> components, IMutablePipeNetwork network)
        {
            foreach (var component in components)
            {
                var conn = component.Connections.Single();
                // The UPW position is converted to a WPF Point3D for the network's lookup by
                // position.
                var position = new System.Windows.Media.Media3D.Point3D(conn.Position.X, conn.Position.Y, conn.Position.Z);
                network.TryConnectMediaNodesAtPosition(position, Medium.NPW, Medium.PWC);
                network.TryConnectMediaNodesAtPosition(position, Medium.NPW, Medium.PWH);
                network.TryConnectMediaNodesAtPosition(position, Medium.Spüllauf, Medium.PWC);
                network.TryConnectMediaNodesAtPosition(position, Medium.Löschwasser, Medium.PWC);
                network.TryConnectMediaNodesAtPosition(position, Medium.KaltwasserZirkulation, Medium.PWC);
                network.TryConnectMediaNodesAtPosition(position, Medium.PWH_C, Medium.PWH);
                network.TryConnectMediaNodesAtPosition(position, Medium.Schmutzwasser, Medium.Regenwasser);
                network.TryConnectMediaNodesAtPosition(position, Medium.Schmutzwasser, Medium.Luft);
                network.TryConnectMediaNodesAtPosition(position, Medium.Schmutzwasser, Medium.Mischwasser);
                network.TryConnectMediaNodesAtPosition(position, Medium.Mischwasser, Medium.Regenwasser);
            }
        }

        private void CopySymbolPropertiesToMerkmale(BauteilMerkmale merkmale, ComponentId symbolId, string bauteilHandle)
        {
            _bauteilRepository.CopySymbolPropertiesToMerkmale(merkmale, symbolId, bauteilHandle);
        }

        /// <summary>
        /// The part is named after its class and the handle, joined by an underscore. Library
        /// symbol properties are copied into its properties before the ground flag is set. The
        /// connection count is passed on for parts that need it for initialisation.
        /// </summary>
        private RohrnetzBauteil CreateBauteil(IComponent symbol, string handle, string gewerkId, bool? istErdVerlegt, int? anzahlAnschlüsseFürBauteileMitInitMethode = null)
        {
            var bauteil = _bauteilFactory.CreateBauteil(symbol.Id.ToString(), symbol.Name, handle, anzahlAnschlüsseFürBauteileMitInitMethode, gewerkId);
            bauteil.Name = bauteil.GetType().Name + "_" + handle;
            CopySymbolPropertiesToMerkmale(bauteil.Merkmale, symbol.Id, handle);
            bauteil.IstErdVerlegt = istErdVerlegt;

            return bauteil;
        }

        private void ErfasseBauteil(UpwComponent component, IMutablePipeNetwork netWork, IGewerk gewerk)
        {
            // An unknown symbol is logged as an error and the object is skipped. Convert throws
            // afterwards because of that error.
            var symbol = _bauteilRepository.GetComponent(new ComponentId(component.SymbolId));
            if (symbol == null)
            {                
                _messageCollection.Add(new InvalidDrawingObjectException(DitaTextFactory.KeinBauteilInSymbolbibliothek(component.SymbolId), component.Id), MessageLevel.Error);
                return;
            }

            // A part counts as laid in the ground if its medium is a ground medium, or if the
            // symbol has layers and all of them are ground layers. Otherwise a None medium leaves
            // the flag null.
            var istErdverlegt = IstGrundleitungsMedium(component.Medium);
            if (istErdverlegt != true && symbol.Symbol.Layers.Any() && symbol.Symbol.Layers.All(IstGrundleitungsLayer))
            {
                istErdverlegt = true;
            }

            var bauteil = CreateBauteil(symbol, component.Id, gewerk.Id, istErdverlegt, component.Connections.Length);
            if (bauteil == null)
            {
                return;
            }

            // The schema graphic is preferred and the plan graphic is the fallback. If neither
            // exists, Single throws, and ErfasseKomponente logs the exception as an error.
            var schemaGraphic = symbol.Symbol.Graphics
                                .SingleOrDefault(g => g.Id == "schema")?
                                .Elements ?? symbol.Symbol.Graphics
                                  .Single(g => g.Id == "plan")
                                  .Elements;

            var symbolConnections = new HashSet<Talrovel.Core.BauteilLibrary.Model.Elements.Connection>(schemaGraphic.OfType<Talrovel.Core.BauteilLibrary.Model.Elements.Connection>());
            // All connections are captured before UpdateBauteilAnschlüsse so that the loop below
            // can pair them by index with the drawing connections, which are assumed to be in the
            // same order.
            var ungefiltertAnschlüsse = bauteil.Anschlüsse.ToArray();
            var connections = UpdateBauteilAnschlüsse(bauteil, component.Connections.ToArray(), symbolConnections);

            if (symbol.Symbol.Flags.Contains("insert_to_current_layer"))
            {
                // For such symbols, connections without a medium, or with one the trade draws on no layer
                // (a drainage fixture's Abwasser, a vent cowl's Tertiärluft), take the medium of the drawing object.
                foreach (var anschluss in ungefiltertAnschlüsse.Where(a => !gewerk.Medien.Contains(a.Medium)))
                {
                    anschluss.Medium = this.GetMedium(component.Medium);
                }
            }
            
            var pointsWithMedium = new List<PointWithMedium>();
            var i = 0;

            // Each point takes its connection's own medium. A connection with the Unspecified
            // medium takes the object's mapped medium instead.
            foreach (var connection in connections)
            {
                var anschluss = ungefiltertAnschlüsse[i];
                var end = anschluss.Medium != Medium.Unspecified ? anschluss.Medium : GetMedium(component.Medium);
                pointsWithMedium.Add(new PointWithMedium(connection.Position.X, connection.Position.Y, connection.Position.Z, end));
                i++;
            }

            BauteilUndTeilstreckenMerkmale bauteilUndTeilstreckenMerkmale = null;
            // Any failure while loading stored properties, including a properties type mismatch,
            // becomes a warning. The part is still added with the properties it already has.
            try
            {
                // The first pass reads stored part properties using the factory's properties type.
                // ErfasseBauteilUndTeilstreckenMerkmale then reads the same data again and caches
                // the section properties.
                bauteilUndTeilstreckenMerkmale = GetBauteilUndTeilstreckenMerkmale(component, bauteil.Merkmale.GetType());            
                if(bauteilUndTeilstreckenMerkmale != null && bauteilUndTeilstreckenMerkmale.BauteilMerkmale != null)
                    bauteil.Merkmale = bauteilUndTeilstreckenMerkmale.BauteilMerkmale;

                if (bauteil != null)
                    ErfasseBauteilUndTeilstreckenMerkmale(component, bauteil);

            }
            catch
            {
                this._messageCollection.Add(
                    new Message(
                        $"Die Bauteilmerkmale für das Bauteil mit der ID '{bauteil.ObjectId}' konnten nicht geladen werden. (Ggf. wurde der Typ geändert)",
                        "TW_EVAL_LOADSETTINGSERROR", MessageLevel.Warning), true);
            }

            netWork.AddObject(bauteil, pointsWithMedium.ToArray());
        }

        /// <summary>
        /// Deserializes the component data and copies the library symbol properties into the loaded
        /// part properties. If their type matches, they replace the part's properties, and a
        /// different type throws. Section properties are cached under the component id.
        /// OnDeserialize runs for every IDeserializable part, even when the component has no data.
        /// </summary>
        private void ErfasseBauteilUndTeilstreckenMerkmale(UpwComponent component, IRohrnetzBauteil bauteil)
        {
            var cadEntity = GetCadEntityMerkmale(component, bauteil.Merkmale.GetType());                        

            if(cadEntity != null && cadEntity.BauteilMerkmale != null)
                _bauteilRepository?.CopySymbolPropertiesToMerkmale(cadEntity.BauteilMerkmale, new ComponentId(bauteil.BauteilSymbolId),
                    bauteil.HauptBauteil.ObjectId);

            if (cadEntity != null)
            {
                if (cadEntity.BauteilMerkmale != null)
                {
                    if (bauteil.Merkmale != null && cadEntity.BauteilMerkmale.GetType() != bauteil.Merkmale.GetType())
                    {
                        throw new DpniException($@"Die Bauteilmerkmale von Bauteil '{component.Id}' konnten nicht geladen werden.");
                    }
                    bauteil.Merkmale = cadEntity.BauteilMerkmale;
                }

                if (cadEntity.EinbauteilTeilstreckenMerkmale != null)
                {
                    // A second entry for the same component id replaces the first.
                    if (_erfassteTeilstreckenMerkmaleCache.ContainsKey(component.Id))
                    {
                        _erfassteTeilstreckenMerkmaleCache[component.Id] = new ErfassteTeilstreckenMerkmale(cadEntity.EinbauteilTeilstreckenMerkmale);
                    }
                    else
                    {
                        _erfassteTeilstreckenMerkmaleCache.Add(component.Id, new ErfassteTeilstreckenMerkmale(cadEntity.EinbauteilTeilstreckenMerkmale));
                    }
                }
            }

            if (bauteil is IDeserializable deserializableBauteil)
            {
                deserializableBauteil.OnDeserialize();
            }
        }

        /// <summary>
        /// A pipe needs exactly two connections at different positions. Both ends get the same
        /// mapped medium, and the ground flag comes from the medium alone, with no layer check.
        /// </summary>
        private void ErfasseLeitung(UpwComponent component, IMutablePipeNetwork netWork)
        {
            var medium = GetMedium(component.Medium);

            var connections = component.Connections.ToArray();
            if (connections.Length != 2)
            {
                throw new Exception("Leitung muss zwei Anschlüsse haben");
            }

            var connection1 = connections[0];
            var connection2 = connections[1];

            if (connection1.Position.Equals(connection2.Position))
            {
                throw new InvalidDrawingObjectException(DitaTextFactory.PipeSegmentLaenge0(), component.Id);
            }

            var points = new[]
            {
                new PointWithMedium(connection1.Position.X, connection1.Position.Y, connection1.Position.Z, medium),
                new PointWithMedium(connection2.Position.X, connection2.Position.Y, connection2.Position.Z, medium)
            };

            // Every pipe gets the fixed symbol id "PipeSegment" and the drawing object id as its
            // ObjectId, which matches the key used by the cache.
            var pipeSegment = new PipeSegment
            {
                ObjectId = component.Id,
                BauteilSymbolId = "PipeSegment",
                Medium = medium,
                IstErdVerlegt = IstGrundleitungsMedium(component.Medium),
            };

            this.ErfasseBauteilUndTeilstreckenMerkmale(component, pipeSegment);

            var segment = pipeSegment;

            netWork.AddObject(segment, points);
        }

        /// <summary>
        /// The cached object itself becomes the section's properties after it is adjusted, so
        /// several sections that find the same entry share one instance.
        /// </summary>
        private void ErsetzeTeilstreckenMerkmale(Teilstrecke teilstrecke, TeilstreckenMerkmale erfassteMerkmale)
        {
            // Die gefundenen Teilstreckenmerkmale müssen nur an die Merkmale der Teilstrecke angepasst werden.
            erfassteMerkmale.TeilstreckenId = teilstrecke.TeilstreckenId;
            if (teilstrecke.Merkmale.TeilstreckenTypAusZeichnung != null)
            {
                erfassteMerkmale.TeilstreckenTypAusZeichnung = teilstrecke.Merkmale.TeilstreckenTypAusZeichnung;
            }

            // A fixed section type that is not valid for the section's medium is dropped, so the
            // section can be typed again.
            if (erfassteMerkmale.FestgelegterTeilstreckenTyp != null
                && !TeilstreckenTypMediumValidator.IsValidTeilstreckenTyp(erfassteMerkmale.FestgelegterTeilstreckenTyp.Value, teilstrecke.Medium))
            {
                erfassteMerkmale.FestgelegterTeilstreckenTyp = null;
            }

            teilstrecke.SetMerkmale(erfassteMerkmale);
        }

        /// <summary>
        /// Returns null for missing or empty data. Otherwise the blob is split into named data
        /// blocks and deserialized into properties of the requested type.
        /// </summary>
        private BauteilUndTeilstreckenMerkmale GetBauteilUndTeilstreckenMerkmale(UpwComponent component, Type merkmalType)
        {
            if (component.Data == null || component.Data.Length == 0)
            {
                return null;
            }

            var dataBlocks = DataBlockDictionaryToBlobConverter.GetDictionary(component.Data);
            var cadEntity = _bauteilUndTeilstreckenMerkmaleSerializer.Deserialize(dataBlocks, merkmalType);

            return cadEntity;
        }

        /// <summary>
        /// Repackages the deserialized part and section properties into one object. It returns null
        /// when the component carries no data.
        /// </summary>
        private CadEntityMerkmale GetCadEntityMerkmale(UpwComponent component, Type merkmalType)
        {
            var merkmale = this.GetBauteilUndTeilstreckenMerkmale(component, merkmalType);

            if (merkmale == null)
            {
                return null;
            }

            var cadEntity = new CadEntityMerkmale()
            {
                BauteilMerkmale = merkmale.BauteilMerkmale,
                EinbauteilTeilstreckenMerkmale = merkmale.TeilstreckenMerkmale
            };

            return cadEntity;
        }

        /// <summary>
        /// Media not listed here map to Unspecified. The connection loop in ErfasseBauteil uses Unspecified
        /// as "take the object medium".
        /// </summary>
        private Medium GetMedium(UpwMedium upwMedium)
        {
            // UPW's media (254) onto this version's media (164), as the trades' kernels name them; ground pipes
            // (SW_G, RW_G) have their pipe's medium and are marked by IstGrundleitungsMedium.
            switch (upwMedium)
            {
                case UpwMedium.PWC:
                    return Medium.PWC;
                case UpwMedium.PWH:
                    return Medium.PWH;
                case UpwMedium.PWH_C:
                    return Medium.PWH_C;
                case UpwMedium.PWC_C:
                    // Cold-water circulation and the other drinking-water media below are the ones
                    // ConnectLayerVerbinder joins to PWC at connectors.
                    return Medium.KaltwasserZirkulation;
                case UpwMedium.PWC_AB:
                    return Medium.Spüllauf;
                case UpwMedium.NPW:
                    return Medium.NPW;
                case UpwMedium.HYDR:
                    return Medium.Löschwasser;
                case UpwMedium.SW:
                case UpwMedium.SW_G:
                    return Medium.Schmutzwasser;
                case UpwMedium.RW:
                case UpwMedium.RW_G:
                    return Medium.Regenwasser;
                case UpwMedium.LT:
                    return Medium.Luft;
                case UpwMedium.RWDR:
                    return Medium.Druckentwaesserung;
                case UpwMedium.NEDR:
                case UpwMedium.NE:
                    return Medium.NotEntwässerung;
                case UpwMedium.AMW:
                    return Medium.Mischwasser;
                case UpwMedium.FT:
                    return Medium.Fett;
                case UpwMedium.VAC:
                    return Medium.Vakuum;
                case UpwMedium.VL:
                    return Medium.HeizwasserVorlauf;
                case UpwMedium.RL:
                    return Medium.HeizwasserRücklauf;
                case UpwMedium.KVL:
                    return Medium.KaltwasserVorlauf;
                case UpwMedium.KRL:
                    return Medium.KaltwasserRücklauf;
                case UpwMedium.EH:
                    return Medium.EinrohrLeitung;
                default:
                    return Medium.Unspecified;
            }
        }

        /// <summary>
        /// Looks up the trade-less key and removes the entry if present. When the key is absent,
        /// result stays null.
        /// </summary>
        private TeilstreckenMerkmale TryRemoveAlteTeilstreckenMerkmale(Einbauteil einbauteil, IDictionary<string, TeilstreckenMerkmale> merkmale)
        {
            var einbauteilId = BerechneEinbauteilId(einbauteil, null);
            TeilstreckenMerkmale result; 
            
            if (merkmale.TryGetValue(einbauteilId, out result))
            {
                merkmale.Remove(einbauteilId);
            }

            return result;
        }

        /// <summary>
        /// Setzt für jeden Anschluss des Bauteils <paramref name="bauteil"/> den Anschlusstyp und gibt die zu gebrauchenden UPW-Anschlüsse zurück.
        /// </summary>
        /// <remarks>
        /// Ein Bauteil hat in der Regel mehr Anschlüsse als der Plan (z.B. 2 RA und 23 SYS beim RD). Um diese 23 SYS-Anschlüsse zurückzugeben
        /// wird die Anzahl der <paramref name="connections"/> berücksichtigt. Es wird angenommen, dass die Connections und Anschlüsse in der gleichen 
        /// Reihenfolge vorliegen.
        /// </remarks>
        /// <param name="bauteil"></param>
        /// <param name="connections">Anschlüsste des Plans</param>
        /// <param name="symbolConnections">Connections aus der Symbolbibliothek</param>
        /// <returns>Anschlüsste (UPW-Format), die für den Plan gebraucht werden.</returns>
        private UpwConnection[] UpdateBauteilAnschlüsse(RohrnetzBauteil bauteil, UpwConnection[] connections, HashSet<Talrovel.Core.BauteilLibrary.Model.Elements.Connection> symbolConnections)
        {
            var result = new List<UpwConnection>();
            var anschlüsse = bauteil.Anschlüsse.ToArray();

            // If the part has more connections than the drawing, the drawing connections are
            // returned unchanged and no connection types are set. Otherwise each part connection
            // takes the drawing connection of the same name, and drawing connections without a
            // partner are dropped.
            if (anschlüsse.Length > connections.Count())
            {
                return connections.ToArray();
            }

            foreach (var anschluss in anschlüsse)
            {
                UpwConnection connection;
                try
                {
                    // Single throws both when no connection matches and when more than one does.
                    // Both cases are reported with the same message.
                    connection = connections.Single(ec => ec.Id == anschluss.Name);
                }
                catch (InvalidOperationException)
                {
                    throw new InvalidOperationException($"Interner Fehler: Zu dem Anschluss '{anschluss.Name}' konnte keine gleichnamige Connection-Id im Symbol gefunden werden.");
                }

                // The library symbol must contain exactly one connection with the same id, or
                // Single throws and the exception propagates.
                var conn = symbolConnections.Single(c => c.Id == anschluss.Name);
                if (conn.Type != ConnectionType.Neutral)
                {
                    var anschlusstyp = conn.Type == ConnectionType.In
                        ? Anschlusstyp.Input
                        : Anschlusstyp.Output;

                    // A connection still of the default type (Bidirectional) takes the symbol's type. A preset
                    // type that differs from it is an error. Non-Neutral connections map In to Input and
                    // everything else to Output.
                    if (anschluss.Anschlusstyp != Anschlusstyp.Bidirectional && anschlusstyp != anschluss.Anschlusstyp)
                    {
                        throw new InvalidOperationException($"AnschlussTyp '{anschlusstyp}' " +
                                                            $"von Anschluss '{conn.Id}' in Symbol '{bauteil.BauteilSymbolId}' " +
                                                            $"stimmt nicht mit Anschlusstyp '{anschluss.Anschlusstyp}' " +
                                                            $"von Bauteilklasse '{bauteil.GetType().Name}' überein.");
                    }
                    anschluss.Anschlusstyp = anschlusstyp;
                }

                // The result follows the order of the part's connections, which ErfasseBauteil
                // relies on when it indexes the captured connections.
                result.Add(connection);
            }

            return result.ToArray();
        }

        #endregion
    }
}
