/*
 * Models a buffer tank that heating water flows through on both the supply and the return side. It
 * reuses the hydraulic separator's four-segment layout with heating-water media. The constructor
 * swaps in PufferspeicherDurchflossenMerkmale, so NachladeLeistung and ÜberbrückungsZeit read and
 * write user values stored in that object. Computed results such as BerechneteNachladeLeistung,
 * VolumenMin and the minute values are stored on the component itself.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.Verteiler;
using Talrovel.Material.TechnicalData;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche
{
    /// <summary>
    /// Bauteil zur Darstellung eines Heizungspufferspeichers, welcher vom Heizwasser im vorlauf und im rücklauf
    /// durchströmt wird.
    /// </summary>
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.ThermalTechnic, componentKind.DistributorWithIntegratedDisconnect)]
    public class HeizungsPufferspeicherDurchflossen : HydraulischeWeiche, IPufferspeicherDurchflossen
    {
        #region Eigenschaften

        public override string[] TypNamen => new[] { Resources.BauteilTyp_Pufferspeicher_durchflossen };

        /// <summary>
        /// Ermöglicht die Rückgabe der kompatiblen Merkmale
        /// </summary>
        public new PufferspeicherDurchflossenMerkmale Merkmale
        {
            // The cast works while Merkmale holds a PufferspeicherDurchflossenMerkmale, as the
            // constructor sets. A plain HydraulischeWeicheMerkmale assigned through the base
            // property makes this getter throw InvalidCastException.
            get { return (PufferspeicherDurchflossenMerkmale)base.Merkmale; }
            set { base.Merkmale = value; }
        }

        /// <summary>
        /// Gibt das im Pufferspeicher festgelegte Nachlade-Leistung zurück.
        /// </summary>
        public Leistung? NachladeLeistung
        {
            // Passes through to Merkmale, so the value moves with that object, and a real change
            // raises its PropertyChanged.
            get { return Merkmale.NachladeLeistung; }
            set { Merkmale.NachladeLeistung = value; }
        }

        public Leistung? BerechneteNachladeLeistung { get; set; }

        public Volumen? VolumenMin { get; set; }

        /// <summary>
        /// Read-only here; the user value is changed through Merkmale.ÜberbrückungsZeit.
        /// </summary>
        public double? ÜberbrückungsZeit => Merkmale.ÜberbrückungsZeit;

        public double? ÜberbrückungsZeitIstInMin { get; set; }

        public double? LadezeitBeiSpitzeInMin { get; set; }

        public double? LadezeitOhneLastInMin { get; set; }

        #endregion

        #region Konstruktor

        public HeizungsPufferspeicherDurchflossen()
            : base(Medium.HeizwasserVorlauf, Medium.HeizwasserRücklauf)
        {
            // Replaces the HydraulischeWeicheMerkmale that the base constructor has already
            // assigned.
            Merkmale = new PufferspeicherDurchflossenMerkmale();
        }
        #endregion

        #region Funktionen

        public override void ClearArtikel()
        {
            // After the base clearing, only the three minute results are reset;
            // BerechneteNachladeLeistung and VolumenMin keep their values.
            base.ClearArtikel();

            LadezeitBeiSpitzeInMin = null;
            LadezeitOhneLastInMin = null;
            ÜberbrückungsZeitIstInMin = null;
           
        }
        #endregion
    }
}
