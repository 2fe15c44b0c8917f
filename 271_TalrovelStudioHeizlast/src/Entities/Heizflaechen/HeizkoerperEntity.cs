/*
 * Models a radiator as a CAD entity registered under the key "Heizkoerper", with its data shown in
 * a property grid through attributes that set each property's name, category, description,
 * read-only state and visibility. The size and section-count properties store and return their own
 * fields. AutoPosition, Massenstromanteil and the three BDH strings return fixed values whatever
 * was set. The base-entity overrides also answer with constants: the context menu holds one
 * DrehungsCommand, positioning and symbol equality report true, and the connection and valve
 * queries return null or a default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.Haustechnik.Rohrnetz.Entities;
using Talrovel.Studio.Heizlast.Logic.Aussenbauteile.Aussenfenster;
using Talrovel.Studio.Heizlast.Logic.Heizkoerper;
using Talrovel.Studio.Heizlast.Entities.Heizflaechen.Symbole;
using Talrovel.Studio.EntityModel;
using Microsoft.Practices.Unity;
using Talrovel.Util.Commands;
using System.Collections.ObjectModel;
using Talrovel.Studio.Haustechnik.Rohrnetz.Services;
using Teigha.Geometry;
using Talrovel.Studio.Haustechnik.Rohrnetz.Logic.SystemAufbau;

namespace Talrovel.Studio.Heizlast.Entities.Heizflaechen
{
    /// <summary>
    /// Serializable allows binary serialization of the field values, so any new field becomes part
    /// of the serialized state; the registration attribute pairs the key "Heizkoerper" with the
    /// display name "Heizkörper".
    /// </summary>
    [Serializable()] 
    [CadEntityRegistration("Heizkoerper", "Heizkörper", new string[] { })]
    public class HeizkoerperEntity 
        :HeizflaechenBasisEntity
    {

        #region Felder

        private string _BDHArtikelnummer;
        private string _BDHProdukt;
        private string _BDHHersteller;
        private VentilPosition _VentilPosition;
        private AnschlussArt _AnschlussArt;
        private int _Gliederanzahl;        
        // Length, depth and height as whole millimetres; each stays 0 until set.
        private int _Laenge;
        private int _Tiefe;
        private int _Hoehe;
        private string _IDAussenfenster;
        private bool _AutoPosition;
        private double _Massenstromanteil;
        // Decimal behind CRCSymbol; it stays 0 unless a caller assigns it, since CreateCRCSymbol
        // returns 0 and does not write here.
        private decimal _CRCSymbol;

        #endregion Felder

        #region Konstruktor

        // Unity calls this parameterless constructor when it resolves the entity; NoInlining stops
        // the JIT from inlining it.
        [InjectionConstructor]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HeizkoerperEntity()            
        {
  
        }

        #endregion Konstruktor

        #region Properties

        [DisplayName("Automatisch positionieren")]
        [Description("Bei mit einem Außenfenster verknüpften Heizkörper, wird der Heizkörper automatisch positioniert")]
        [Category("Heizfläche")]
        public bool AutoPosition
        {
            // Returns true for every instance, and the setter drops the value, so unticking the
            // box in the grid leaves the property true.
            get 
            {
                return true;
            }
            set
            {
            }
        }

        // ReadOnly(true) only locks the grid editor; code can still assign this auto-property.
        [DisplayName("Anschlussart"), 
        Category("Heizfläche"),
        ReadOnly(true),
        Description("Anschlussart")]  
        public AnschlussArt AnschlussArt { get; set; }            
        
        [Category("Heizfläche"),
        ReadOnly(true),
        Description("Ventilposition"),
        DisplayName("Ventilposition")]  
        public VentilPosition VentilPosition{ get; set; }            
        
        /// <summary>
        /// Massenstromanteil in (%) aus der Heizflächenauslegung
        /// </summary>       
        [Studio.Haustechnik.Rohrnetz.Entities.TechnicalDataSerialization("MassenstromAnteil", "{0}")]
        [DisplayName("Massenstromanteil (%)")]
        [Description("Massenstromanteil in (%) aus der Heizflächenauslegung")]
        [Category("Technische Daten")]        
        public double Massenstromanteil
        {
            // Returns 0 on every read, whatever the setter stored in _Massenstromanteil.
            get 
            { 
                double ergebnis=0;
                return ergebnis; 
            }
            set { _Massenstromanteil = value; }
        }
       
        [DisplayName("Heizkörperhersteller")]
        [Category("BDH")]
        [ReadOnly(true)]
        [Description("Heizkörperhersteller")]
        public string BDHHersteller
        {
            // Reads give an empty string in all cases; the setter keeps the value in
            // _BDHHersteller, which the getter does not return.
            get
            {
                    return "";
            }

            set { _BDHHersteller = value; }
        }

        [Category("BDH")]
        [ReadOnly(true)]
        [DisplayName("Heizkörperprodukt")]
        [Description("Heizkörperprodukt")]
        public string BDHProdukt
        {
            // As with BDHHersteller, reads give an empty string and the set value stays in
            // _BDHProdukt.
            get 
            {
                    return "";
            }
            set { _BDHProdukt = value; }
        }
      
        [ReadOnly(true),
        Description("Artikelnummer"),
        DisplayName("Artikelnummer"), 
        Category("BDH")]        
        public string BDHArtikelnummer
        {
            get
            {
                    return "";
            }
            set { _BDHArtikelnummer = value; }
        }               

        // Holds an outside-window identifier as a string, hidden from the grid; it is null until
        // assigned and its content is not checked.
        [Category("Technische Daten")]
        [Browsable(false)]
        public string IDAussenfenster
        {
            get { return _IDAussenfenster; }
            set { _IDAussenfenster = value; }
        }


        /// <summary>
        /// Heizkörperhöhe in (mm)
        /// </summary>        
        [Category("Technische Daten")]
        [Description("Heizkörperhöhe in (mm)")]
        [ReadOnly(true)]
        [DisplayName("Heizkörperhöhe (mm)")]
        public int Hoehe
        {
            // Plain field access; ReadOnly(true) blocks grid edits but not assignments from code,
            // and negative values are accepted.
            get 
            {
                return _Hoehe; 
            }
            set { _Hoehe = value; }
        }

        /// <summary>
        /// Heizkörpertiefe in (mm)
        /// </summary>       
        [Category("Technische Daten"),
        ReadOnly(true),
        DisplayName("Heizkörpertiefe (mm)")]
        [Description("Heizkörpertiefe in (mm)")]  
        public int Tiefe
        {
            get 
            {
                return _Tiefe; 
            }
            set { _Tiefe = value; }
        }       

        /// <summary>
        /// Heizkörperlänge in (mm)
        /// </summary>        
        [DisplayName("Heizkörperlänge (mm)")]
        [ReadOnly(true)]
        [Description("Heizkörperlänge in (mm)")]
        [Category("Technische Daten")]
        public int Laenge
        {
            get
            {
                return _Laenge;
            }
            set { _Laenge = value; }
        }        

        /// <summary>
        /// Anzahl der Glieder bei Gliederheizkörper
        /// </summary>        
        [ReadOnly(true)]
        [Description("Anzahl der Glieder bei Gliederheizkörper")]
        [DisplayName("Gliederanzahl")]        
        [Browsable(false)]     
        [Category("Technische Daten")]
        public int Gliederanzahl
        {
            // Hidden from the grid, so only code sets it; the value is stored as given, including
            // 0 or negatives.
            get 
            {
                return _Gliederanzahl; 
            }
            set { _Gliederanzahl = value; }
        }                

        [Browsable(false)]
        [ReadOnly(true)]
        public decimal CRCSymbol
        {
            get { return _CRCSymbol; }
            set { _CRCSymbol = value; }
        }       

        #endregion Properties

        #region Methoden

        // The item is not read and the entity keeps its current values.
        public override void SetDhciDaten(IDHCIObjHeizflaechenBasisDaten item)
        {
           

        }
      
        // Fields such as IDAussenfenster keep their values after this call.
        public override void ResetZuordnung()
        {
           
        }          

        /// <summary>
        /// Holt die Befehle für das Kontextmenü.
        /// </summary>
        /// <returns>ObservableCollection</returns>        
        public override ObservableCollection<Command> GetContextMenu()
        {
            // Each call builds a new collection with a single DrehungsCommand, so a caller that
            // adds to the list does not change what later calls return.
            DrehungsCommand command = new DrehungsCommand();
            ObservableCollection<Command> result = new ObservableCollection<Command>();
            result.Add(command);
            return result;
        }           

        // Returns true for every radiator, in line with the fixed true of AutoPosition.
        public override bool UseAutoUpdatePosition()
        {
            return true;
        }             

        public bool AddVentileBeimAnbinden()
        {
            return true;
        }

        // Ignores the connections passed in and returns null, so a caller must check for null
        // before enumerating the result.
        private IEnumerable<OutsideConnection> GetOutsideConnections(IEnumerable<CadEntityConnection> connections)
        {           
            return null;
        }       

        // Returns the default of VentilPosition, the zero value if it is an enum, without looking
        // at the symbol.
        public VentilPosition GetVentilPositionBySymbol()
        {
            return default(VentilPosition);            
        }
   
        // Returns null rather than an empty sequence; callers that loop over it need a null check.
        public IEnumerable<AnschlussArt> GetPossibleAnschlussArten()
        {
            return null;
        }     

        public void SetDefaultAnschlussArt()
        {
        }      

        // Like GetPossibleAnschlussArten, this returns null, not an empty sequence.
        public IEnumerable<VentilPosition> GetPossibleVentilPositionen()
        {
            return null;
        }
                 
        // Returns null for any connection, including a null argument.
        internal OutsideConnection GetOutsideConnection(CadEntityConnection anzubindenderAnschluss) 
        {            
            return null;
        }
        
        // Reports equal for any argument, null included, so this comparison never tells two
        // radiators apart.
        public override bool IsEqualSymbol(HeizflaechenBasisEntity heizflaechenEntity)
        {
            return true;

        }

        internal decimal CreateCRCSymbol()
        {
           return 0;
        }

        // Reports success with true and changes no state.
        public override bool OnEntityAdded()
        {
            return true;
        }               

        #endregion Methoden
    }
}
