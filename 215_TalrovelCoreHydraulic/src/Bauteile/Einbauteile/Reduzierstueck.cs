/*
 * Builds reducers and couplings between network components from an adapter product.
 * ReduzierstückProduktInfos copies the adapter's description, short code and connection data.
 * Reduzierstück takes those infos, the adapter's zeta value and the adapter's connection geometry,
 * marks itself as generated and turns off adapters on its own connections. Zeta value and
 * description depend on flow direction: flow from the smaller into the larger minimal connection
 * diameter counts as a diffuser, which has zero zeta and is labelled as such. The
 * GeometrieAnschlussDaten extension makes that comparison.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
   // ReSharper disable once InconsistentNaming
    [System.Serializable]
    public class ReduzierstückProduktInfos
    {
        public string Beschreibung { get; }
        public EinzelwiderstandsKurzzeichen EinzelwiderstandsKurzzeichen { get; }
        public string KleinsterAnschlussDnString { get; }
        public string GrößsterAnschlussDnString { get; }
        public double? KleinsterAnschlussMinimalerVerbindungsdurchmesserInMillimeter { get; }
        public string Anschluss1Name { get; }
        public string Anschluss2Name { get; }

        /// <summary>
        /// Copies values once; the connection-based members use null-conditional access, so a
        /// missing connection leaves those values null, while a null produkt throws.
        /// </summary>
        public ReduzierstückProduktInfos(IAdapter produkt)
        {
            this.Beschreibung = produkt.Beschreibung;
            this.EinzelwiderstandsKurzzeichen = produkt.EinzelwiderstandsKurzzeichen;
            this.KleinsterAnschlussDnString = produkt.KleinsterAnschluss?.DnString;
            this.GrößsterAnschlussDnString = produkt.GrößsterAnschluss?.DnString;                                                                                                      
            this.KleinsterAnschlussMinimalerVerbindungsdurchmesserInMillimeter = produkt.KleinsterAnschluss?.MinimalerVerbindungsdurchmesserInMillimeter;
            this.Anschluss1Name = produkt.Anschluss1?.ToString();
            this.Anschluss2Name = produkt.Anschluss2?.ToString();
        }
    }
        
    [System.Serializable]
    public class Reduzierstück : EinbauteilMitZetaWertUndProdukt<BauteilMerkmale>,
                                      IFormstückBauteil,
                                      IIstBauteilMitAuslegungsAbhängigerBeschreibung,
                                      IIstBauteilMitNichtEinstellbaremProdukt
    {
        /// <summary>
        /// Copied to an array at construction, so later changes to the passed sequence are not
        /// seen; null stays null.
        /// </summary>
        private readonly IRohrnetzBauteil[] _angeschlosseneBauteile;

        public ZetaWert ZetaWertBeiReduktion { get; }
        public ReduzierstückProduktInfos ProduktInfos { get; }

        public Reduzierstück(IEnumerable<IRohrnetzBauteil> angeschlossenesBauteile, GerichteterAdapter gerichteterAdapter, ZetaWert?  adapterZetaWert) 
        {
            // A missing adapter zeta value becomes zero, so a reducer without one adds no local
            // loss.
            this.ZetaWertBeiReduktion = adapterZetaWert ?? ZetaWert.Zero;
            _angeschlosseneBauteile = angeschlossenesBauteile?.ToArray();

            
           // Without a directed adapter, ProduktInfos stays null and DisplayName falls back to the
           // generic reducer-or-coupling text.
           var  adapter = gerichteterAdapter?.Adapter;
            if(adapter != null)
            {
                this.ProduktInfos =new ReduzierstückProduktInfos(adapter);               
            }
           
            SetProdukt(adapter);           
            this.IstGeneriertesBauteil = true;
            // Uses DisplayName, which is derived from ProduktInfos, so this text must be built
            // after ProduktInfos is assigned.
            this.AngewandteAuslegungsRegeln = DisplayName + " wurde in der Teilstreckennennweite dimensioniert.";
           
            // The generated piece itself joins the two sides, so its connections must not receive
            // further adapters.
            this.Anschlüsse.SetCanHaveAdapters(false);
          
            // Geometry may stay null; IstDiffusor then returns false for either flow direction.
            Anschluss1.GeometrieDaten = gerichteterAdapter?.Anschluss1;
            Anschluss2.GeometrieDaten = gerichteterAdapter?.Anschluss2;
        }

        /// <summary>
        /// Uses the adapter's own zeta value, or zero through the main constructor when the adapter
        /// or its value is missing.
        /// </summary>
        public Reduzierstück(IEnumerable<IRohrnetzBauteil> angeschlossenesBauteile, GerichteterAdapter gerichteterAdapter) : this(angeschlossenesBauteile, gerichteterAdapter, gerichteterAdapter?.Adapter?.ZetaWert)           
        {
        }

        public override IEnumerable<IRohrnetzBauteil> AngeschlosseneBauteile => _angeschlosseneBauteile;

       public override string ToString()
        {
            return $"{(this.ProduktInfos?.Beschreibung ?? DisplayName)}:{this.ZetaWertBeiReduktion}";
        }

        public override string[] TypNamen => new[] { Resources.BauteilTyp_Adapter };

        public override string DisplayName
        {
            get  
            {
                if(ProduktInfos == null)
                {
                   return Resources.DisplayName_ReduzierstückOderKupplung;
                }

                // K maps to the coupling name and RED to the reducer name; any other short code
                // yields an internal error text that contains the code.
                switch (ProduktInfos.EinzelwiderstandsKurzzeichen)
                {
                    case EinzelwiderstandsKurzzeichen.K:
                        return Resources.DisplayName_Kupplung;
                    case EinzelwiderstandsKurzzeichen.RED:
                        return Resources.DisplayName_Reduzierstück;                    
                    default:
                         return "Interner Fehler: " + ProduktInfos.EinzelwiderstandsKurzzeichen;                           
                }                
            }
            set
            {
                base.DisplayName = value;
            }
        }

        public override ZetaWert GetZetaWert(Fließrichtung teilstreckenFließrichtung)
        {
            // Widening flow counts as a diffuser with zero zeta; narrowing flow, or unknown
            // geometry, uses the stored reduction zeta.
            if (IstDiffusor(teilstreckenFließrichtung))
            {
                return ZetaWert.Zero;
            }

            return ZetaWertBeiReduktion;
        }

        public bool IstDiffusor(Fließrichtung teilstreckenFließrichtung)
        {
            // The inlet follows the section's flow direction and the outlet is the other
            // connection.
            var eingang = GetEingangsAnschluss(teilstreckenFließrichtung);
            var ausgang = GetAnderenAnschluss(eingang);
            if (eingang.GeometrieDaten == null || ausgang.GeometrieDaten == null)
            {
                return false;
            }

            return eingang.GeometrieDaten.IstDiffusor(ausgang.GeometrieDaten);
        }

        public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
        {
            var beschreibung = DisplayName;
            {
                if (ProduktInfos != null)
                {
                    // Equal DN strings give, for example, "<name> DN20". Different ones give the
                    // larger DN, then the smallest minimal diameter in mm with no decimals: DN25
                    // and 15.6 mm give "<name> DN25/16", plus " (Diffusor)" for widening flow. The
                    // diameter must then be set, since .Value throws on null.
                    if (ProduktInfos.KleinsterAnschlussDnString == ProduktInfos.GrößsterAnschlussDnString)
                    {
                        beschreibung += " " + ProduktInfos.KleinsterAnschlussDnString;
                    }
                    else
                    {
                        // gleiche Beschreibung wie das was mit dem Datanorm-Produkt gesendet wird
                        beschreibung += " "  + ProduktInfos.GrößsterAnschlussDnString + "/" + ProduktInfos.KleinsterAnschlussMinimalerVerbindungsdurchmesserInMillimeter.Value.ToString("F0"); 
                        if(IstDiffusor (teilstreckenFließrichtung))
                        {
                            beschreibung += " (Diffusor)";
                        }
                    }
                }
            }

            return beschreibung;
        }
        #region IRohrnetzBauteil-Members

        /// <summary>
        /// Explicit interface member that passes through to the class's own Merkmale.
        /// </summary>
        BauteilMerkmale IRohrnetzBauteil.Merkmale
        {
            get { return Merkmale; }
            set { Merkmale = value; }
        }
        #endregion
    }   


    // ReSharper restore InconsistentNaming
    public static class GeometrieAnschlussDaten
    {        
        public static bool IstDiffusor(this IGeometrieAnschlussDaten thisDaten, IGeometrieAnschlussDaten otherDaten)
        {
            // True when this side's minimal connection diameter is smaller than the other side's,
            // for example 16 mm into 20 mm; equal diameters are not a diffuser.
            return thisDaten.MinimalerVerbindungsdurchmesserInMillimeter < otherDaten.MinimalerVerbindungsdurchmesserInMillimeter;
        }
    }
}
