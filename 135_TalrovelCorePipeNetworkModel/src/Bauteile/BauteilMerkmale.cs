/*
 * Product settings a user can fix for a component: product sequence id, Datanorm link and
 * component id, each raising PropertyChanged only when its value really changes. The provider
 * lookup combines these fixed values with the component's symbol id.
 */
namespace Talrovel.Core.PipeNetwork.Model.Bauteile
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;

    using JetBrains.Annotations;

    using Talrovel.Common.Domaintypes;
    using Talrovel.Core.Produktfolgen.Contracts;

    /// <summary>
    /// FestgelegteBauteilId has no DataMember, so data-contract serialization skips it, while the
    /// binary Serializable path keeps all three fields.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BauteilMerkmale : INotifyPropertyChanged
    {
        private DatanormLink _festgelegterDatanormLink;
        private string _festgelegteProduktfolgeId;
        private string _festgelegteBauteilId;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void SetzeBenutzerDefiniertesProdukt(string produktfolgeId, DatanormLink datanormLink)
        {
            // Sets the id before the link, so listeners see two separate change notifications in
            // that order, or fewer if a value is unchanged.
            this.FestgelegteProduktfolgeId = produktfolgeId;
            this.FestgelegterDatanormLink = datanormLink;
        }

        public virtual Produktfolge TryGetProduktfolge(IProduktfolgeProvider produktfolgeProvider, IRohrnetzBauteil bauteil)
        {
            // Always uses the main component's symbol id, even when called with a sub-part; unset
            // fixed values are passed on as they are.
            return produktfolgeProvider.TryGetProduktfolge(this.FestgelegterDatanormLink, this.FestgelegteProduktfolgeId, bauteil.HauptBauteil.BauteilSymbolId);
        }

        /// <summary>
        /// Gets or sets the festgelegter datanorm link.
        /// </summary>
        [DataMember]
        public virtual DatanormLink FestgelegterDatanormLink
        {
            get => this._festgelegterDatanormLink;

            set
            {
                if (this._festgelegterDatanormLink != value)
                {
                    this._festgelegterDatanormLink = value;
                    this.OnPropertyChanged("FestgelegterDatanormLink");
                }
            }
        }

        /// <summary>
        /// Gets or sets the festgelegte produktfolge.
        /// </summary>
        [DataMember]
        public string FestgelegteProduktfolgeId
        {
            get => this._festgelegteProduktfolgeId;

            set
            {
                if (this._festgelegteProduktfolgeId != value)
                {
                    this._festgelegteProduktfolgeId = value;
                    this.OnPropertyChanged("FestgelegteProduktfolgeId");
                }
            }
        }

        /// <summary>
        /// Gets or sets the festgelegte bauteil.
        /// </summary>
        public string FestgelegteBauteilId
        {
            get => this._festgelegteBauteilId;

            set
            {
                if (this._festgelegteBauteilId != value)
                {
                    this._festgelegteBauteilId = value;
                    this.OnPropertyChanged("FestgelegteBauteilId");
                }
            }
        }

        /// <summary>
        /// CallerMemberName fills the name when omitted, but the setters pass explicit names, so
        /// renaming a property means updating those strings.
        /// </summary>
        protected internal virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Gibt eine Liste von Schlüssel-Wert-Paaren zurück, die den 
        /// jeweiligen Merkmalcodes im DataTable einen (angepassten) 
        /// Merkmalnamen zuordnet.
        /// </summary>
        public virtual IEnumerable<KeyValuePair<string, string>> GetDynamicProperties()
        {
            // The base class has no dynamic properties; subclasses override this to add their
            // code-to-name pairs.
            yield break;
        }
    }
}
