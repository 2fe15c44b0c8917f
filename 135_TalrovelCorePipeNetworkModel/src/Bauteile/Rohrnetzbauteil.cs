/*
 * Common base of all pipe network components. It holds the named connections and checks their
 * ownership and unique names. It also holds the characteristics object or a callback that supplies
 * it, display and identification texts, the parent link up to the top-level component, and the
 * product assigned to that top-level component. Property changes, including changes inside the
 * characteristics, are announced through PropertyChanged. Connectivity to other components comes
 * from the nodes their connections share.
 */
using Talrovel.Common;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Extensions;
using Talrovel.Core.Products.Exceptions;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.TechnicalData;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Talrovel.Core.PipeNetwork.Model.Bauteile
{
    /// <summary>
    /// Das Basistyp des Rohrnetzteils.
    /// </summary>
    [Serializable]
    public abstract class RohrnetzBauteil : INotifyPropertyChanged, IRohrnetzBauteil
    {
        #region Private Felder.

        /// <summary>
        /// Set only through the Anschlüsse setter, which enforces the ownership and naming rules.
        /// </summary>
        private AnschlussCollection _anschlüsse;

        private string _name;
        private BauteilMerkmale _merkmale;
        /// <summary>
        /// Excluded from serialization, so a deserialized component has no product until SetProdukt
        /// is called again.
        /// </summary>
        [NonSerialized]
        private IProdukt _produkt;
        /// <summary>
        /// When set, it takes precedence over _merkmale for reading and blocks writing.
        /// </summary>
        private Func<BauteilMerkmale> _merkmaleFunc;
        private bool _istGeneriertesBauteil;
        #endregion

        #region Getter und Setter.

        [Browsable(false)]
        public virtual IEnumerable<IRohrnetzBauteil> AngeschlosseneBauteile
        {
            get
            {
                return
                    this.Anschlüsse.SelectMany(c => c.AngeschlosseneEinbauteile)
                        .ToArray(); // ToArray() wichtig, damit noch nicht existierende Bauteile mit null aufgelöst werden!
            }
        }

        /// <summary>
        /// Gibt die unterstützten Anschlüsse des Bauteils zurück.
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        public AnschlussCollection Anschlüsse
        {
            get { return _anschlüsse; }
            protected set
            {
                var newValue = value;
                var thisAsEinbauteil = this as Einbauteil;
                // Series components reuse connections already owned by their parts, so they may
                // not claim unowned ones; only plain installable parts adopt them.
                if (thisAsEinbauteil is ReihenBauteil)
                {
                    thisAsEinbauteil = null;
                }

                foreach (var anschluss in newValue)
                {
                    // A connection that already has an owner keeps it, and only unowned ones are
                    // attached here. A component that is not installable is rejected if any of its
                    // connections has no owner.
                    if (anschluss.Einbauteil == null)
                    {
                        if (thisAsEinbauteil == null)
                        {
                            throw new ArgumentException(string.Format("Falscher Bauteiltyp. Ein Anschluss kann nur einem Einbauteil zugeordnet werden. Bauteil: '{0}', Anschluss: '{1}' ", this, anschluss));
                        }
                        anschluss.Einbauteil = thisAsEinbauteil;
                    }
                }

                // Rejects duplicate names; for example, two connections both named Anschluss1 give
                // 1 distinct name for 2 entries.
                if (newValue.Select(a => a.Name).Distinct().Count() < newValue.Count())
                {
                    throw new ArgumentException(string.Format("Die Namen der Anschlüsse eines Bauteils müssen eindeutig sein. Bauteil: '{0}', Anschlüsse: {1}",
                        this, string.Join(";", newValue)));
                }

                _anschlüsse = value;
            }
        }

        /// <summary>
        /// Gibt die Merkmale des Bauteils an.
        /// </summary>
        public BauteilMerkmale Merkmale
        {
            get
            {
                if (_merkmaleFunc != null)
                    return _merkmaleFunc();
                else
                    return _merkmale;
            }
            set
            {
                if (_merkmaleFunc != null)
                    throw new InvalidOperationException("Interner Fehler: Es ist eine Func für die Bauteilmerkmale angegeben. Merkmale dürfen nicht verändert werden.");
                // Moves the change subscription from the old object to the new one. Edits inside
                // the current characteristics then raise PropertyChanged with the name Merkmal,
                // while replacing the object raises it with Merkmale.
                if (_merkmale != null)
                    _merkmale.PropertyChanged -= OnMerkmalChanged;
                this._merkmale = value;
                if (_merkmale != null)
                    _merkmale.PropertyChanged += OnMerkmalChanged;
                OnPropertyChanged(nameof(Merkmale));
            }
        }


        /// <summary>
        /// After this call the Merkmale setter throws; passing null makes the stored value apply
        /// again.
        /// </summary>
        public void SetMerkmaleFunc(Func<BauteilMerkmale> callback)
        {
            _merkmaleFunc = callback;
        }
        /// <summary>
        /// Quantity counted for this component, which is one unless a subclass overrides it.
        /// </summary>
        public virtual double Menge => 1;

        private void OnMerkmalChanged(object sender, PropertyChangedEventArgs args)
        {
            this.OnPropertyChanged("Merkmal");
        }
        private string _displayName;
        public virtual string DisplayName
        {
            get
            {
                // Falls back to the runtime type name and caches it. Setting null or an empty
                // string brings the fallback back.
                if (string.IsNullOrEmpty(_displayName))
                {
                    _displayName = GetType().Name;
                }
                return _displayName;
            }
            set
            {
                _displayName = value;
            }
        }

        /// <summary>
        /// For example, DisplayName Ventil with ObjectId 7 gives Ventil (7).
        /// </summary>
        public virtual string DisplayNameMitObjectId => DisplayName + " (" + ObjectId + ")";


        /// <summary>
        /// Gibt das Bauteilkürzel zurück.
        /// </summary>
        [ReadOnly(true)]
        public virtual string BauteilKürzel { get; set; }


        /// <summary>
        /// Uses the fixed id from the characteristics if there is one, otherwise the computed id,
        /// otherwise the display name.
        /// </summary>
        public string BauteilId => this.Merkmale?.FestgelegteBauteilId ?? BerechneteBauteilId ?? DisplayName;

        [ReadOnly(true)]
        public string BerechneteBauteilId { get; set; }

        /// <summary>
        /// Gibt die ID des Bauteilsymbols an.
        /// </summary>
        [ReadOnly(true)]
        public virtual string BauteilSymbolId { get; set; }

        /// <summary>
        /// Gibt die Typ-Namen des Rohrnetzbauteils zurück.
        /// </summary>
        [ReadOnly(true)]
        public virtual string[] TypNamen => new[] { this.GetType().Name };

        /// <summary>
        /// Gibt den Namen des Bildelementes an.
        /// </summary>
        [ReadOnly(true)]
        public virtual string Name
        {
            // With no name set, this yields the ToString form: the type name followed by the
            // object id in parentheses.
            get { return _name ?? ToString(); }
            set
            {
                if (!Equals(this._name, value))
                {
                    this._name = value;
                    this.OnPropertyChanged(nameof(this.Name));
                }
            }
        }

        /// <summary>
        /// Holt oder setzt die OID des <see cref="RohrnetzBauteil"/>-Instanz.
        /// </summary>
        [Browsable(false)]
        public string ObjectId { get; set; }

        [ReadOnly(true)]
        public RohrnetzBauteil ParentBauteil { get; set; }

        [Browsable(false)]
        IRohrnetzBauteil IRohrnetzBauteil.ParentBauteil => ParentBauteil;

        [Browsable(false)]
        public virtual RohrnetzBauteil HauptBauteil
        {
            get
            {
                // Walks the parent chain to its root; a component without a parent is its own main
                // component.
                return this.ParentBauteil == null ? this : this.ParentBauteil.HauptBauteil;
            }
        }

        [Browsable(false)]
        IRohrnetzBauteil IRohrnetzBauteil.HauptBauteil => HauptBauteil;

        #endregion
        #region Events.

        /// <summary>
        /// Das Ereignis, das auftritt, wenn der Wert einer Eigenschaft geändert wird.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Zugriffsmethoden für Textinhalte und Eigenschaften.

        public bool IsConnectedTo(IRohrnetzBauteil otherObject)
        {
            // Two components count as connected when any of their connections refer to the same
            // node object.
            return this.Anschlüsse.Select(c => c.Node).Where(n => n != null).Intersect(otherObject.Anschlüsse.Select(c => c.Node)).Any();
        }


        /// <summary>
        /// Gibt an, ob es sich um ein generiertes/virtuelles Bauteil handelt, welches automatisch durch den Generierungsmanager erzeugt wurde.
        /// </summary>
        public bool IstGeneriertesBauteil
        {
            get { return _istGeneriertesBauteil; }
            set
            {
                if (value && this.HauptBauteil == null && !string.IsNullOrEmpty(DisplayName))
                {
                    throw new System.InvalidOperationException("Für generierte Bauteile muss das Property 'DisplayName' überschrieben werden!");
                }
                _istGeneriertesBauteil = value;
            }
        }

        /// <summary>
        /// Holt oder setzt die Liste der für die Auslegung angewandten Regeln 
        /// </summary>
        public string AngewandteAuslegungsRegeln { get; set; }


        public bool IsConnectedTo(INetworkNode node)
        {
            return this.Anschlüsse.Any(a => a.Node == node);
        }

        #endregion

        #region Methoden des Objekts.

        public override string ToString()
        {
            // The ?? operator binds more weakly than +, so a set name is returned alone; otherwise
            // the type-and-id string is built.
            return _name ?? this.GetType().Name + "(" + this.ObjectId + ")";
        }

        #endregion

        public string BeschriftungsLayer { get; set; }
        public string BeschriftetesObjektId => ObjectId;


        protected internal virtual void OnDeleted()
        {
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The handler list is read once and invoked with the caller's member name, unless a
            // name is passed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual Produktfolge TryGetProduktfolge(IProduktfolgeProvider produktfolgeProvider)
        {
            // The product sequence comes from the characteristics of the main component, and this
            // component is passed along as context.
            var einbauteil = this.HauptBauteil;
            var merkmal = einbauteil.Merkmale;
            try
            {
                return merkmal.TryGetProduktfolge(produktfolgeProvider, this);
            }
            catch (ProduktFolgeNotFoundException)
            {
                // A missing sequence is reported as an invalid-product error that names this
                // component's display name, and that error has CanDeleteBauteil set to false.
                throw new UngültigesBauteilProduktException(this,
                    Messages.Services.DitaTextFactory.ProduktFolgeFuerBauteilKannNichtErmitteltWerden(DisplayName));
            }
        }

        /// <summary>
        /// Sub-parts share the product stored on their main component.
        /// </summary>
        public virtual IProdukt Produkt => this.HauptBauteil._produkt;
        public DatanormLink AusgelegterArtikel { get; set; }

        public virtual void SetProdukt(IProdukt produkt)
        {
            // Only the main component may hold a product. The article link is copied from the
            // product, or cleared when the product is null.
            if (this.HauptBauteil != this)
            {
                throw new InvalidOperationException("Einem Unterbauteil kann kein Produkt zugewiesen werden.");
            }
            _produkt = produkt;
            HauptBauteil.AusgelegterArtikel = produkt?.DatanormLink;
        }

        public virtual void ClearArtikel()
        {
            // Clears this instance's own product field and the main component's article. Geometry
            // data is dropped only from this component's own connections.
            _produkt = null;
            HauptBauteil.AusgelegterArtikel = null;
            foreach (var anschluss in Anschlüsse)
            {
                anschluss.GeometrieDaten = null;
            }
        }

        public virtual System.Windows.Media.Media3D.Point3D? GetAnschlussPosition(Anschluss anschluss)
        {
            // Null when the connection has no node or the node has no position.
            return anschluss.Node?.Position;
        }
        [ReadOnly(true)]
        public virtual string TechnischeDaten { get; set; }
        public string OKS { get; set; }
        public bool? IstErdVerlegt { get; set; }
    }
}
