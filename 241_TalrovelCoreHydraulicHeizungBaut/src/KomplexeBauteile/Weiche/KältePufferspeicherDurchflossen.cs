/*
 * Models the flow-through buffer tank for chilled water. It uses chilled-water supply and return
 * media and is marked as a cooling separator. Its PufferspeicherDurchflossenMerkmale carries the
 * user-set recharge power and bridging time. Computed values such as BerechneteNachladeLeistung,
 * VolumenMin and the minute results are stored on the component. ClearArtikel resets the three
 * minute results after the base clearing.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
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
    /// Bauteil zur Darstellung eines Kälte Pufferspeichers, welcher von der Kaelte im vorlauf und im rücklauf
    /// durchströmt wird.
    /// </summary>
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.ThermalTechnic, componentKind.KaeltePufferspeicherDurchflossen)]
    public class KältePufferspeicherDurchflossen : HydraulischeWeiche, IKälteHydraulischeWeiche, IPufferspeicherDurchflossen
    {
        public override string[] TypNamen => new[] { Resources.BauteilTyp_Pufferspeicher_durchflossen };

        /// <summary>
        /// Ermöglicht die Rückgabe der kompatiblen Merkmale
        /// </summary>
        public new PufferspeicherDurchflossenMerkmale Merkmale
        {
            // The cast holds while the Merkmale set in the constructor stays in place. Other
            // Merkmale assigned through the base property make this throw InvalidCastException.
            get { return (PufferspeicherDurchflossenMerkmale)base.Merkmale; }
            set { base.Merkmale = value; }
        }

        /// <summary>
        /// Gibt das im Pufferspeicher festgelegte Nachlade-Leistung zurück.
        /// </summary>
        public Leistung? NachladeLeistung
        {
            // Stored in Merkmale, so a real change raises that object's PropertyChanged.
            get { return Merkmale.NachladeLeistung; }
            set { Merkmale.NachladeLeistung = value; }
        }

        public Leistung? BerechneteNachladeLeistung { get; set; }

        public Volumen? VolumenMin { get; set; }

        /// <summary>
        /// Minutes, read from Merkmale; null until a user value is set there.
        /// </summary>
        public double? ÜberbrückungsZeit => Merkmale.ÜberbrückungsZeit;

        public double? ÜberbrückungsZeitIstInMin { get; set; }

        public double? LadezeitBeiSpitzeInMin { get; set; }

        public double? LadezeitOhneLastInMin { get; set; }

        #region Konstruktor

        /// <summary>
        /// The base builds the four segments with chilled-water media; afterwards the separator
        /// Merkmale are replaced with buffer-tank Merkmale.
        /// </summary>
        public KältePufferspeicherDurchflossen()
            : base(Medium.KaltwasserVorlauf, Medium.KaltwasserRücklauf)
        {
            Merkmale = new PufferspeicherDurchflossenMerkmale();
        }
        #endregion

        public override void ClearArtikel()
        {
            base.ClearArtikel();

            // BerechneteNachladeLeistung and VolumenMin are not reset here.
            LadezeitBeiSpitzeInMin = null;
            LadezeitOhneLastInMin = null;
            ÜberbrückungsZeitIstInMin = null;

        }
    }
}
