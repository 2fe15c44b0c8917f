using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Media3D;
using Talrovel.Common;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Exceptions;
using Talrovel.Messages.Services;

namespace Talrovel.Core.PipeNetwork.Model
{
    /// <summary>
    /// Holds components keyed by ObjectId and nodes keyed by NodeId. A positioned node's id comes
    /// from NetworkNode.GetNodeId(position, medium), so one position can hold at most one node per
    /// medium, and changing a node's medium must also change its key.
    /// </summary>
    [Serializable]
    public class PipeNetworkBase : IMutablePipeNetwork, IDeserializable
    {
        public const double DefaultSearchRadius = 1.0;
        protected ObjectCreationCounter<PipeNetworkBase> ObjectCreationCounter = new ObjectCreationCounter<PipeNetworkBase>();
        private Dictionary<String, RohrnetzBauteil> _bauteile = new Dictionary<string, RohrnetzBauteil>();
        private Dictionary<String, NetworkNode> _nodes = new Dictionary<string, NetworkNode>();
        /// <summary>
        /// Every Medium value, in enum order. GetNodesAnGleicherPosition probes one id per entry,
        /// so "First" on its result means the first medium in this order.
        /// </summary>
        public Medium[] Medien { get; } = Enum.GetValues(typeof(Medium)).OfType<Medium>().ToArray();

        /// <summary>
        /// Takes over the source's dictionaries, so both networks end up holding the same component
        /// and node instances. The handlers move from source to this network, which leaves the
        /// source without BauteilPropertyChanged events.
        /// </summary>
        public void CopyFrom(PipeNetworkBase source)
        {
            _bauteile = source.Bauteile.ToDictionary(b => b.ObjectId, b => b);
            _nodes = source.Nodes.ToDictionary(n => n.NodeId, n => n);
            IsNetworkSourceSchematicDrawing = source.IsNetworkSourceSchematicDrawing;
            source.UnsetPropertyChanged();
            SetPropertyChanged();
        }

        public string Name { get; set; }

        public IEnumerable<NetworkNode> Nodes => _nodes.Values;

        public IEnumerable<RohrnetzBauteil> Bauteile => _bauteile.Values;

        public bool IsNetworkSourceSchematicDrawing { get; set; }

        public virtual void AddObject(RohrnetzBauteil objectToAdd, params string[] nodeIds)
        {
            CheckObjectId(objectToAdd);

            lock (this)
            {
                NetworkNode[] nodesToConnect = new NetworkNode[nodeIds.Length];
                for (int i = 0; i < nodeIds.Length; i++)
                {
                    // An id alone says nothing about the medium, so new nodes are created as
                    // Unknown. The id "NotConnected" yields null, which leaves that connection
                    // unconnected.
                    nodesToConnect[i] = GetOrCreateNode(nodeIds[i], Medium.Unspecified /*keine Aussage möglich zum Medium*/);
                }
                AddObjectWithRegisteredNodes(objectToAdd, nodesToConnect);
            }
        }

        private void CheckObjectId(IRohrnetzBauteil objectToAdd)
        {
            if (objectToAdd.ObjectId == null)
            {
                throw new ArgumentException($"Interner Fehler: das Bauteil vom Typ '{objectToAdd.GetType().Name}' hat keine ID und kann deshalb nicht zum Netzwerk hinzugefügt werden.");
            }
        }

        public virtual void AddObject(RohrnetzBauteil objectToAdd, params PointWithMedium[] pointsWithMedium)
        {
            CheckObjectId(objectToAdd);

            lock (this)
            {
                var nodesToConnect = new NetworkNode[pointsWithMedium.Length];

                var usedNodes = new List<NetworkNode>();
                // Each point may reuse an existing node at its position, but nodes already chosen
                // for earlier points are excluded. Otherwise two connections of one component
                // could share a node.
                for (int i = 0; i < pointsWithMedium.Length; i++)
                {
                    var nodeToAdd = GetOrCreateNode(pointsWithMedium[i], usedNodes);
                    
                    nodesToConnect[i] = nodeToAdd;
                    
                    //nodeToAdd darf nicht mehrfach verwendet werden, weil es dann heisst, der Schieber wird zweimal in das selbe Rohr eingebaut!
                    usedNodes.Add(nodeToAdd);
                }

                AddObjectWithRegisteredNodes(objectToAdd, nodesToConnect);
            }
        }

        /// <summary>
        /// Adds an object without creating connections:
        ///     - if the objects connection has a node, it is taken as-is
        /// 
        /// ! if the objects connection does not have a node, the node is not created and remains null !
        /// </summary>
        /// <param name="objectToAdd"></param>
        internal virtual void AddObject(RohrnetzBauteil objectToAdd)
        {
            CheckObjectId(objectToAdd);

            // Only this overload checks for an already contained ObjectId. The other overloads
            // reach it through AddObjectWithRegisteredNodes, after their nodes have already been
            // created or registered.
            if (TryGetBauteil(objectToAdd.ObjectId) != null)
            {
                throw new InvalidBauteilException(objectToAdd, DitaTextFactory.DasBauteilIstBereitsImNetzwerkEnthalten(objectToAdd.ToString()));
            }

            _bauteile.Add(objectToAdd.ObjectId, objectToAdd);
        }

        public virtual void AddObject(RohrnetzBauteil objectToAdd, NetworkNode[] nodesToConnect)
        {
            CheckObjectId(objectToAdd);

            lock (this)
            {
                // Null entries are skipped here and later in ConnectBauteil. A node that is a
                // different instance with the same id as a registered node throws.
                foreach (var node in nodesToConnect)
                {
                    RegisterIfNewNode(node);
                }
                AddObjectWithRegisteredNodes(objectToAdd, nodesToConnect);
            }
        }

        public virtual NetworkNode GetNode(String nodeId)
        {
            NetworkNode node;
            if (!_nodes.TryGetValue(nodeId, out node))
            {
                throw new UnkownNodeException(this, nodeId);
            }
            return node;
        }

        /// <summary>
        /// gets an element by its objectId
        /// </summary>
        public virtual RohrnetzBauteil GetBauteil(String objectId)
        {
            return _bauteile[objectId];
        }

        /// <summary>
        /// tries to get an element by its objectId, returns null of not succesfull
        /// </summary>
        public virtual RohrnetzBauteil TryGetBauteil(String objectId)
        {
            RohrnetzBauteil bauteil;
            _bauteile.TryGetValue(objectId, out bauteil);

            return bauteil;
        }

        /// <summary>
        /// gets an element by its objectId
        /// </summary>
        public virtual T GetBauteil<T>(String objectId) where T : class, IRohrnetzBauteil
        {
            return _bauteile[objectId] as T;
        }

        public event EventHandler<NetworkEventArgs> BauteilPropertyChanged;

        public virtual void RemoveBauteil(IRohrnetzBauteil objectToDelete)
        {
            lock (this)
            {
                // Generated components try to merge their neighbours into a single node on
                // removal. All other components are simply detached.
                if (objectToDelete.IstGeneriertesBauteil)
                {
                    RemoveBauteilUndVerbindeAngeschlosseneBauteile(objectToDelete);
                }
                else
                {
                    RemoveBauteilOhneAngeschlosseneBauteileMiteinanderZuVerbinden(objectToDelete);
                }
            }
        }

        private void RemoveBauteilUndVerbindeAngeschlosseneBauteile(IRohrnetzBauteil generiertesBauteil)
        {
            //Anschluss-Nodes des Bauteils holen
            var nodesMitAnschluessen = generiertesBauteil.Anschlüsse.Select(a => a.Node).ToArray();

            //checken, ob die Knoten mehrere Anschlüsse haben
            NetworkNode verbindungsknoten = nodesMitAnschluessen.FirstOrDefault(node => node != null && node.Anschlüsse.Count() > 1);
            // Any(), a LINQ check on the array, is only false for a component with no connections.
            // A connection without a node also leads to this branch.
            if (!nodesMitAnschluessen.Any() || nodesMitAnschluessen.Any(node => node == null) || verbindungsknoten == null)
            {
                //wenn ein oder mehr Anschlüsse ohne Node sind
                //oder kein Knoten mit mehr als einer Verbindung gefunden wird:
                //fehlschlag -> Bauteil so entfernen, wie wenn es nicht generiert worden wäre
                RemoveBauteilOhneAngeschlosseneBauteileMiteinanderZuVerbinden(generiertesBauteil);
                return;
            }

            //sonst: Verbindungsknoten mit Anschluss-Nodes anschließen
            var verbindungsnetzknotenExterneNodes = verbindungsknoten.Anschlüsse.Except(generiertesBauteil.Anschlüsse);
            // verbindungsknoten has more than one connection, so at least one of them is not this
            // component's and First() cannot fail.
            var medium = verbindungsnetzknotenExterneNodes.First().Medium;
            var verbindungsknoten2 = verbindungsknoten.Position == null 
                ? new NetworkNode(verbindungsknoten.NodeId, medium) 
                : NetworkNode.CreateNode(verbindungsknoten.Position.Value, medium);

            // This must run before reconnecting. It detaches the component's own connections and
            // may drop emptied nodes, so the later Anschlüsse loop only sees the remaining
            // connections.
            RemoveBauteilOhneAngeschlosseneBauteileMiteinanderZuVerbinden(generiertesBauteil);

            foreach (var anschluss in nodesMitAnschluessen.SelectMany(k => k.Anschlüsse).Distinct().ToArray())
            {
                VerbindeAnschlussMitNeuenKnoten(anschluss, verbindungsknoten2);
            }
            //alle Knoten löschen (es wäre sonst eine "ungültige numerische Bearbeitung" -- bei mehr alten Knoten als neuen in cyme LoadFlowView)
            foreach (var node in nodesMitAnschluessen)
            {
                _nodes.Remove(node.NodeId);
            }
            // For a positioned node the new id is derived from the foreign medium. If another node
            // already holds that id, Dictionary.Add throws.
            AddNode(verbindungsknoten2);
        }

        private void VerbindeAnschlussMitNeuenKnoten(Anschluss anschluss, NetworkNode neuerKnoten)
        {
            //bisherige Anschluss-Verbindung kappen
            anschluss.Node.DeleteAnschluss(anschluss);
            //Verbindung neu aufbauen
            anschluss.ConnectTo(neuerKnoten);
        }

        private void RemoveBauteilOhneAngeschlosseneBauteileMiteinanderZuVerbinden(IRohrnetzBauteil objectToDelete)
        {
            foreach (Anschluss connection in objectToDelete.Anschlüsse)
            {
                NetworkNode node = connection.Node;
                if (node != null)
                {
                    node.DeleteAnschluss(connection);
                    connection.Node = null;

                    // A node whose last connection is gone is dropped. Otherwise a node at the
                    // same position may be able to absorb it.
                    if (!node.Anschlüsse.Any())
                    {
                        _nodes.Remove(node.NodeId);
                    }
                    else
                    {
                        //versuchen, den bisherigen Knoten (per Anschluss.Node) mit anderen vorhandenen Knoten zu verbinden
                        PasseKnotenAnNachEntfernenEinesBauteils(node, objectToDelete);
                    }
                }
            }
            objectToDelete.PropertyChanged -= OnBauteilPropertyChanged;
            _bauteile.Remove(objectToDelete.ObjectId);
            (objectToDelete as RohrnetzBauteil)?.OnDeleted();
        }

        /// <summary>
        /// versucht, den bisherigen Knoten (per Anschluss.Node) mit anderen vorhandenen Knoten zu verbinden
        /// -- wenn ein Bauteil entfernt wird, kann es vorkommen, dass zwei bisher mit dem Bauteil verbundene
        ///    Knoten letztlich ein und den gleichen Knoten darstellten sollen
        ///    -> dieser entstandene nur mit einem Anschluss verbundene Knoten soll mit sonstigen Knoten zu einem Knoten verbunden werden
        ///    (zum Beispiel beim Entfernen eines PEH-Rohrs oder wenn ein neuer Übergang zwischen Metall und Kunststoff
        ///     mit dem anderen Übergang verbunden sein soll, nachdem der bisherige Übergang entfernt wurde)
        /// </summary>
        private void PasseKnotenAnNachEntfernenEinesBauteils(NetworkNode node, IRohrnetzBauteil objectToDelete)
        {
            //nur bei normalen (nicht generierten) Bauteilen und wenn es noch Anschlüsse an diesem ursprünglichen Knoten gibt
            //und der Knoten eine Position hat (bzw. nicht ein globaler Hilfsknoten -- zum Beispiel im Netzl. oder an der Schnittstelle)
            //und wenn das Medium des Knotens nicht 'Unbekannt' ist (bzw. nicht ein Hilfs-Knoten von der Schnittstelle mit anderer UKW)
            //und keiner der verbliebenen Anschlüsse ein bekanntes Medium hat
            if (objectToDelete.IstGeneriertesBauteil ||
                !node.Anschlüsse.Any() || node.Position == null || node.Medium == Medium.Unspecified || 
                node.Anschlüsse.Any(a => a.Medium != Medium.Unspecified))
            {
                return;
            }

            // GetNodesAnGleicherPosition only finds nodes registered under their derived id, so a
            // node with a custom id is found only if that id matches.
            NetworkNode[] andereKnoten = this.GetNodesAnGleicherPosition(node.Position.Value).Except(new[] {node}).ToArray();
            // If this node is alone at its position, it is re-keyed to Unknown, so a later
            // component of any medium can take it over.
            if (!andereKnoten.Any())
            {
                var position = node.Position.Value;
                var nodeId = NetworkNode.GetNodeId(position, Medium.Unspecified);
                //die Node wird bei ÄndereIdUndMediumVonKnoten wieder hinzugefügt
                ÄndereIdUndMediumVonKnoten(node, nodeId, Medium.Unspecified /*mit dem Medium-Wert, welches auch beim Aufruf von CreateNode verwendet wird*/);
                return;
            }
            // The node is taken out before the search, so it cannot match itself. If nothing
            // matches, it is added back under the same key.
            _nodes.Remove(node.NodeId); //es gibt andere Knoten an der Stelle (vom gleichen Medium?) -> wird nicht benötigt
            var position1 = node.Position.Value;
            // Searching with Unknown takes an Unknown node if one exists, otherwise the first node
            // in Medien order.
            var anzutreffenderKnoten = TryGetCompatibleNodeAnGleicherPosition(new PointWithMedium(position1, Medium.Unspecified), andereKnoten);
            if (anzutreffenderKnoten != null)
            {
                //es gibt andere Knoten an der Stelle vom gleichen Medium (oder Unknown?)
                //-> verbinde die Anschlüsse von node zu anzutreffenderKnoten
                foreach (var handledAnschluss in node.Anschlüsse.ToArray())
                {
                    VerbindeAnschlussMitNeuenKnoten(handledAnschluss, anzutreffenderKnoten);
                }
            }
            else
            {
                _nodes.Add(node.NodeId, node); //nicht mehr entfernen
            }
        }

        public void ChangeMediumOfNode(NetworkNode node, Medium neuesMedium)
        {
            // Position.Value throws for nodes without a position, such as nodes created only from
            // an id.
            String neueNodeId = NetworkNode.GetNodeId(node.Position.Value, neuesMedium);

            if (_nodes.ContainsKey(neueNodeId))
            {
                throw new InvalidOperationException($"Interner Fehler: es gibt bereits einen Netzwerk-Knoten mit der ID '{neueNodeId}'.");
            }

            ÄndereIdUndMediumVonKnoten(node, neueNodeId, neuesMedium);
        }

        /// <summary>
        /// (bereits vorhandene) Knoten des ersten Mediums per Anschluss.ConnectTo(...) mit dem Knoten des
        /// zweiten Mediums verbinden
        /// </summary>
        /// <returns>true, falls es einen Knoten des zweiten Mediums gegeben hat (was mit dem verbunden werden konnte)</returns>
        public bool TryConnectMediaNodesAtPosition(Point3D anbindePunkt, Medium medium1, Medium medium2)
        {
            // ergebnis holds the negated result. The method returns true if a medium2 node was
            // merged into the medium1 node, or if the medium1 node already carries a medium2
            // connection.
            bool ergebnis = true;
            var knoten = GetNodesAnGleicherPosition(anbindePunkt).ToArray();
            // SingleOrDefault cannot find several matches here, because ids per position and
            // medium are unique.
            NetworkNode zielknoten = knoten.SingleOrDefault(n => n.Medium == medium1);
            NetworkNode abholKnoten = knoten.SingleOrDefault(n => n.Medium == medium2);
            if (zielknoten != null && abholKnoten != null)
            {
                foreach (var anschluss in abholKnoten.Anschlüsse.ToArray())
                {
                    VerbindeAnschlussMitNeuenKnoten(anschluss, zielknoten);
                }
                // After the move abholKnoten has no connections left and is dropped.
                _nodes.Remove(abholKnoten.NodeId);
                ergebnis = false;
            }
            else if (zielknoten != null)
            {
                //der Knoten des erstens Mediums ist schon vorhanden
                
                //prüfen, ob es einen Knoten gibt mit dem anderen Medium
                ergebnis = !zielknoten.Anschlüsse.Any(a => a.Medium == medium2);
            }

            return !ergebnis;
        }

        /// <summary>
        /// Calculation results and event handlers on components are not touched.
        /// </summary>
        public virtual void Clear()
        {
            _nodes.Clear();
            _bauteile.Clear();
        }

        public virtual void RemoveBauteil(String objectId)
        {
            lock (this)
            {
                var objectToRemove = TryGetBauteil(objectId);
                if (objectToRemove != null)
                {
                    RemoveBauteil(objectToRemove);
                }
            }
        }

        public void DeleteUnusedNodes()
        {
            // ToList materialises the matches before the loop removes entries from the dictionary
            // being enumerated.
            foreach (var node in _nodes.Values.Where(node => !node.Anschlüsse.Any()).ToList())
            {
                _nodes.Remove(node.NodeId);
            }
        }

        private void AddObjectWithRegisteredNodes(RohrnetzBauteil objectToAdd, NetworkNode[] nodesToConnect)
        {
            lock (this)
            {
                // Nodes are compared by id. For example, passing the same node for both ends of a
                // pipe throws.
                var duplicates = nodesToConnect
                                .Where(node => node != null)
                                .GroupBy(node => node.NodeId)
                                .Where(g => g.Count() > 1)
                                .Select(g => g.Key)
                                .ToArray();

                if (duplicates.Any())
                {
                    throw new ConnectionNotAllowedException(this,
                        DitaTextFactory.DasBauteilKannNichtMitMehrerenAnschluessenAnDenKnotenAngeschlossenWerden(objectToAdd.ToString(), duplicates.First()));
                }

                // An empty array means "add without connecting". Otherwise each entry i belongs to
                // Anschlüsse[i], so the counts must match.
                if (nodesToConnect.Length != 0 && nodesToConnect.Length != objectToAdd.Anschlüsse.Length)
                {
                    throw new ConnectionNotAllowedException(this,
                        DitaTextFactory.DasBauteilKannNichtAnDenKnotenAngeschlossenWerden(objectToAdd.Name, objectToAdd.Anschlüsse.Count().ToString(), nodesToConnect.Length.ToString()));
                }

                AddObject(objectToAdd);
                ConnectBauteil(objectToAdd, nodesToConnect);

                // The handler is attached only after adding and connecting succeed. If an
                // exception is thrown earlier, no handler is attached.
                objectToAdd.PropertyChanged += OnBauteilPropertyChanged;
            }
        }

        private void ConnectBauteil(RohrnetzBauteil objectTodAdd, NetworkNode[] nodesToConnect)
        {
            for (int i = 0; i < nodesToConnect.Length; i++)
            {
                NetworkNode node = nodesToConnect[i];
                if (node == null)
                {
                    continue;
                }
                Anschluss connection = objectTodAdd.Anschlüsse[i];
                node.AddAnschluss(connection);
                connection.Node = node;
            }
        }

        protected void AddNode(NetworkNode node)
        {
            // Duplicate ids make Dictionary.Add throw ArgumentException.
            _nodes.Add(node.NodeId, node); // erneute Prüfung nicht sinnvoll
        }

        protected void RegisterIfNewNode(NetworkNode node)
        {
            if (node != null)
            {
                NetworkNode nodeAlreadyInNetwork;
                if (!_nodes.TryGetValue(node.NodeId, out nodeAlreadyInNetwork))
                {
                    AddNode(node);
                }
                else if (!ReferenceEquals(nodeAlreadyInNetwork, node))
                {
                    throw new ConnectionNotAllowedException(this,
                        DitaTextFactory.Internal_EinAndererKnotenBefindetSichBereitsImNetzwerk(node.NodeId, ToString()));
                }
            }
        }

        private NetworkNode GetOrCreateNode(PointWithMedium pointWithMedium, IEnumerable<NetworkNode> nodesToIgnore)
        {
            //NotConnected-Anschlüsse sind nicht relevant (-> ignorieren)
            var nodesAnGleicherPosition = GetNodesAnGleicherPosition(pointWithMedium.Position).Except(nodesToIgnore).ToArray();
            var node = TryGetCompatibleNodeAnGleicherPosition(pointWithMedium, nodesAnGleicherPosition);
            if (node == null)
            {
                // Knoten neu erzeugen
                node = new NetworkNode(NetworkNode.GetNodeId(pointWithMedium.Position, pointWithMedium.Medium), pointWithMedium.Medium)
                {
                    Position = pointWithMedium.Position
                };
                AddNode(node);
            }
            return node;
        }

        private NetworkNode TryGetCompatibleNodeAnGleicherPosition(PointWithMedium pointWithMedium, NetworkNode[] nodesAnGleicherPosition)
        {
            if (!nodesAnGleicherPosition.Any())
            {
                return null;
            }
            
            // An exact medium match wins. Otherwise an Unknown node is adopted, or for an Unknown
            // request any node is used.
            return nodesAnGleicherPosition.SingleOrDefault(n => n.Medium == pointWithMedium.Medium)
                   ?? TryGetCompatibleNodeWithCompatibleMedium(pointWithMedium, nodesAnGleicherPosition);
        }


        /// <summary>
        /// Nicht ganz generisch: wenn es einen Knoten an der Stelle mit dem Medium "Unknown" gibt,
        /// wird der auf das aktuell verwendete Medium geändert und zurückgegeben
        /// </summary>
        /// <param name="nodesAnGleicherPosition"></param>
        /// <param name="pointWithMedium"></param>
        private NetworkNode TryGetCompatibleNodeWithCompatibleMedium(PointWithMedium pointWithMedium, NetworkNode[] nodesAnGleicherPosition)
        {
            //wenn der NotConnected-Anschluss an den vorhandenen Knoten angeschlossen wird (...), wird deren Medium übernommen,
            //sonst:
            //wenn es einen noch nicht irgendwo angeschlossenen Knoten an der Stelle gibt, wird dessen Medium einfach geändert
            //(wenn die Knoten sich gleich sind, braucht man beim Anschlussknoten kein Medium mehr mitgeben)
            NetworkNode node;
            if (pointWithMedium.Medium == Medium.Unspecified)
            {
                //das für den Aufruf verwendete Medium ist 'Unknown' 
                //-> es wird einfach der erste dort gefundene Knoten verwendet
                node = nodesAnGleicherPosition.First(); //Knoten mit anderen Medium vorhanden (siehe Vorprüfung in TryGetCompatibleNodeAnGleicherPosition...)
            }
            else
            {
                //wenn es einen noch nicht irgendwo angeschlossenen Knoten an der Stelle gibt -> Medium ändern
                node = nodesAnGleicherPosition.SingleOrDefault(n => n.Medium == Medium.Unspecified);
                if (node != null)
                {
                    var neueNodeId = NetworkNode.GetNodeId(pointWithMedium.Position, pointWithMedium.Medium);
                    ÄndereIdUndMediumVonKnoten(node, neueNodeId, pointWithMedium.Medium);
                }
            }
            return node;
        }

        public IEnumerable<NetworkNode> GetNodesAnGleicherPosition(Point3D position)
        {
            // Nodes are found by recomputing the id for each medium rather than comparing
            // coordinates. They must match exactly as GetNodeId formats them.
            var knotenImNetzwerk = Medien.Select(medium => NetworkNode.GetNodeId(position, medium))
                .Where(nodeId => _nodes.ContainsKey(nodeId)).Select(nodeId => _nodes[nodeId]).ToList();
            return knotenImNetzwerk;
        }

        private void ÄndereIdUndMediumVonKnoten(NetworkNode node, String idNeu, Medium mediumNeu)
        {
            //alten Knoten löschen
            _nodes.Remove(node.NodeId);

            //Knoten mit alter und neuer ID vorhanden?
            //=> nicht prüfen: untere Mehoden schlagen alle fehl -> also in kein Problem möglich

            //Medium und dann auch NodeId ändern
            node.NodeId = idNeu;
            node.Medium = mediumNeu;

            //geänderten Knoten adden
            AddNode(node);
        }

        private NetworkNode GetOrCreateNode(String nodeId, Medium medium)
        {
            if (nodeId == "NotConnected") //das ist der Cnx.Node-Value bei NotConnected-PcsRohrnetzConnectTypen
            {
                return null;
            }

            NetworkNode node;
            if (!_nodes.TryGetValue(nodeId, out node))
            {
                AddNode(node = new NetworkNode(nodeId, medium));
            }

            return node;
        }

        public NetworkNode CreateNode(String nodeId, Point3D position, Medium medium)
        {
            NetworkNode node;
            if (_nodes.TryGetValue(nodeId, out node))
            {
                throw new ConnectionNotAllowedException(this,
                    DitaTextFactory.Internal_EinAndererKnotenBefindetSichBereitsImNetzwerk(node.NodeId, ToString()));
            }

            node = new NetworkNode(nodeId, medium)
            {
                Position = position
            };
            AddNode(node);
            return node;
        }

        protected virtual void OnBauteilPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (BauteilPropertyChanged != null)
            {
                // Handlers run synchronously on the thread that changed the property, because
                // invokeAsynchronously is never passed.
                InvokeAction(() =>
                {
                    BauteilPropertyChanged(this, new NetworkEventArgs(sender as RohrnetzBauteil));
                });
            }
        }

        private void InvokeAction(Action action, bool invokeAsynchronously = false)
        {
            if (invokeAsynchronously)
            {
                Task.Factory.StartNew(action);
            }
            else
            {
                action();
            }
        }

        #region IDeserializable

        public void OnDeserialize()
        {
            SetPropertyChanged();
        }

        private void SetPropertyChanged()
        {
            foreach (var bauteil in _bauteile.Values)
            {
                // The self-assignment raises the property setter again.
                bauteil.Merkmale = bauteil.Merkmale; // Merkmale bei Ignition wird durch die Anzeigen erstellt
                
                bauteil.PropertyChanged += OnBauteilPropertyChanged;
            }
        }

        private void UnsetPropertyChanged()
        {
            foreach (var bauteil in _bauteile.Values)
            {
                bauteil.PropertyChanged -= OnBauteilPropertyChanged;
            }
        }

        #endregion

        #region INetworkCalculationResults

        private readonly List<INetzwerkErgebnis> _ergebnisse = new List<INetzwerkErgebnis>();
        public IEnumerable<INetzwerkErgebnis> NetzwerkErgebnisse => _ergebnisse;

        public T GetErgebnis<T>() where T : INetzwerkErgebnis
        {
            // Single() throws if no result of type T is stored, or if more than one is.
            // AddErgebnis keeps at most one.
            return _ergebnisse.OfType<T>().Single();
        }

        /// <summary>
        /// Alle Ergebnisse eines Berechnungsverfahrens (gleichen Typs) löschen und Ergebnis neu setzen
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ergebnisToAdd">das aktuelle Ergebnis</param>
        public void AddErgebnis<T>(T ergebnisToAdd) where T : INetzwerkErgebnis
        {
            //alle Ergebnisse eines Berechnungsverfahrens (gleichen Typs) löschen
            ClearErgebnis<T>();
            //aktuelles Ergebnis setzen
            _ergebnisse.Add(ergebnisToAdd);
        }

        /// <summary>
        /// Alle Ergebnisse eines Berechnungsverfahrens (gleichen Typs) löschen
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public void ClearErgebnis<T>() where T : INetzwerkErgebnis
        {
            // The "is T" test also removes results of subtypes of T.
            _ergebnisse.RemoveAll(ts => ts is T);
        }

        public bool TryGetErgebnis<T>(out T ergebnis) where T : INetzwerkErgebnis
        {
            if (_ergebnisse.OfType<T>().ToArray().Any())
            {
                ergebnis = GetErgebnis<T>();
                return true;
            }

            ergebnis = default(T);
            return false;
        }

        #endregion
    }
}
