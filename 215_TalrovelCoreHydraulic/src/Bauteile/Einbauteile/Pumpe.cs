/*
 * Abstract pump component with two hydraulic connections, the first an input and the second an
 * output. The pump keeps no flow or head of its own: both are read from and written to the target
 * operating point of the EingestelltesPumpenProdukt inside PumpenMerkmale, which the merkmale
 * create lazily and subscribe to again after deserialisation. SetProdukt stores the pump both in
 * the base and as the physical pump. ClearArtikel resets head, flow, physical pump, product flow
 * and pump level.
 */
using System.ComponentModel;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Material.ProductSeries;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Pumpen;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    [System.Serializable]
    public abstract partial class Pumpe : BauteilMitZweiAnschlüssen,
        IBauteilMitZuDimensionierendemProdukt
    {
        /// <summary>
        /// Hides the base property with the typed two-connection collection; the as-cast yields
        /// null when the base holds another collection type, such as one passed to the protected
        /// collection constructor.
        /// </summary>
        public new ZweiVerbundeneAnschlüsse<HydraulikAnschluss> Anschlüsse => base.Anschlüsse as ZweiVerbundeneAnschlüsse<HydraulikAnschluss>;

        public override string[] TypNamen
        {
            get { return new[] { Resources.BauteilTyp_Pumpe }; }
        }

        public override string TechnischeDaten
        {        
            get
            {
                if (this.Volumenstrom != null && this.PumpenDruckdifferenz != null)
                {
                    // Formats flow in l/h and head in hPa with the global display formatters,
                    // giving text of the form "name V=<flow>, dp =<head>".
                    var vs = VolumenstromLhGlobalizer.Global.GetDisplayString(this.Volumenstrom.Value);
                    var dp = DruckverlustHPaGlobalizer.Global.GetDisplayString(this.PumpenDruckdifferenz.Value);

                    return this.DisplayName + " V=" + vs + ", dp =" + dp;                       
                }

                return this.DisplayName;
            }
        }

        public DruckVerlust? PumpenDruckdifferenz
        {
            // Head is stored as a height in centimetres: the getter converts it to a pressure loss
            // and the setter converts it back, writing 0 cm for null.
            get { return DruckVerlust.FromHeight(Länge.FromCm(Merkmale.EingestelltesPumpenProdukt.TargetOperationPoint.FörderHöheInCm)); }
            // The operating point returned by SetFörderHöheInCm is assigned back to the product;
            // discarding it would leave the stored head unchanged.
            set { Merkmale.EingestelltesPumpenProdukt.TargetOperationPoint = Merkmale.EingestelltesPumpenProdukt.TargetOperationPoint.SetFörderHöheInCm(value?.AsHeight().InCm ?? 0); }
        }

        public Volumenstrom? Volumenstrom
        {
            // Flow is kept in litres per hour on the operating point; the setter writes 0 for
            // null.
            get { return Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom.FromLtrProH(Merkmale.EingestelltesPumpenProdukt.TargetOperationPoint.VolumenstromInLiterProH); }
            set { Merkmale.EingestelltesPumpenProdukt.TargetOperationPoint = Merkmale.EingestelltesPumpenProdukt.TargetOperationPoint.SetVolumenstromInLiterProH(value?.InLtrProH ?? 0); }
        }

        public new PumpenMerkmale Merkmale
        {
            // Direct cast: it throws if the base holds merkmale of another type. Both constructors
            // install PumpenMerkmale.
            get { return (PumpenMerkmale) base.Merkmale; }
            set { base.Merkmale = value; }
        }

        private Medium _medium;

        [ReadOnly(true)]
        public Medium Medium
        {
            get { return _medium; }
            // Chained assignment that writes the value to the field and to both connections, so
            // pump and connections agree as long as the medium is set only here.
            set { Anschlüsse[0].Medium = Anschlüsse[1].Medium = _medium = value; }
        } 

        /// <summary>
        /// Runs the collection constructor with two new hydraulic connections, then marks the first
        /// Input and the second Output.
        /// </summary>
        protected Pumpe() : this(new ZweiVerbundeneAnschlüsse<HydraulikAnschluss>())
        {
            Anschluss1.Anschlusstyp = Anschlusstyp.Input;
            Anschluss2.Anschlusstyp = Anschlusstyp.Output;
        }
     
        /// <summary>
        /// Installs the given collection and fresh PumpenMerkmale; the connection types stay as the
        /// caller set them.
        /// </summary>
        protected Pumpe(AnschlussCollection anschlüsse):base()
        {
            base.Anschlüsse = anschlüsse;
            Merkmale = new PumpenMerkmale();
        }

        #region IProduktBauteil Members
        public IPumpBase Produkt
        {
            get { return this.Merkmale.EingestelltesPumpenProdukt.PhysicalPump; }
        }

        public override void SetProdukt(IProdukt produkt)
        {
            // Direct cast: a product that is not an IPumpBase throws InvalidCastException before
            // anything is stored.
            var pumpe = (IPumpBase)produkt;
            base.SetProdukt(pumpe);
            this.Merkmale.EingestelltesPumpenProdukt.PhysicalPump = pumpe;                            
        }  

        public override void ClearArtikel()
        {
            base.ClearArtikel();
            // Setting these to null stores 0 head and 0 flow on the operating point through the
            // setters above.
            this.PumpenDruckdifferenz = null;
            this.Volumenstrom = null;
            this.Merkmale.EingestelltesPumpenProdukt.PhysicalPump = null;
            this.Merkmale.EingestelltesPumpenProdukt.VolumenstromInLiterProH = Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom.Zero.InLtrProH;            
            this.Merkmale.EingestelltesPumpenProdukt.PumpLevelId = null;
        }

        #endregion    
    }

    [System.Serializable]    
    public class PumpenMerkmale : BauteilMerkmale, IDeserializable
    {
        private EingestelltesPumpenProdukt _eingestelltesPumpenProdukt;

        [UserValueProperty]
        public EingestelltesPumpenProdukt EingestelltesPumpenProdukt
        {
            get
            {
                if(_eingestelltesPumpenProdukt == null)
                {
                    // Created on first access, with user product changes disabled and the change
                    // handler attached, so callers never receive null.
                    _eingestelltesPumpenProdukt = new EingestelltesPumpenProdukt{UserCanChangeProduct = false};
                    _eingestelltesPumpenProdukt.PropertyChanged += OnEingestelltesPumpenProduktPropertyChanged;                    
                }
                return _eingestelltesPumpenProdukt;
            }           
        }

        private void OnEingestelltesPumpenProduktPropertyChanged(object sender, PropertyChangedEventArgs e)
        {            
            // Only notifications with an empty property name are forwarded, raised as
            // "EingestelltesPumpenProduktProperty"; notifications for single properties are
            // dropped.
            if (e.PropertyName == string.Empty)
            {
                OnPropertyChanged("EingestelltesPumpenProduktProperty");
            }
        }

        /// <summary>
        /// A deserialised field is not null, so the lazy getter would skip subscribing; this
        /// attaches the handler instead, and each extra call adds another subscription.
        /// </summary>
        public void OnDeserialize()
        {
            if (_eingestelltesPumpenProdukt != null)
            {
                _eingestelltesPumpenProdukt.PropertyChanged += OnEingestelltesPumpenProduktPropertyChanged;
            }
        }

    }
}
