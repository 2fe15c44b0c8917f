/*
 * Base for heating surfaces that fixes their media to heating-water flow and return, and starts
 * them with plain HeizflächenMerkmale and an empty string for the base. Whether the surface is
 * linked to a heat-load document decides both its description and whether it goes into the
 * material list.
 */
using System;
using Talrovel.Common;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Utilities;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Material.TechnicalData.Repositories;
using Microsoft.Practices.Unity;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen
{
    [Serializable]
    public abstract class Heizfläche : ThermischerVerbraucher, IstEingeschränktesMaterialListenBauteil
    {
        public override Medium VorlaufMedium { get { return Medium.HeizwasserVorlauf; } }
        public override Medium RücklaufMedium { get { return Medium.HeizwasserRücklauf; } }

        public new HeizflächenMerkmale Merkmale
        {
            get { return (HeizflächenMerkmale)base.Merkmale; }
            set { base.Merkmale = value; }
        }

        protected Heizfläche(BauteilMitZweiAnschlüssen vorlauf = null, BauteilMitZweiAnschlüssen rücklauf = null)
            : base(new HeizflächenMerkmale(), String.Empty, vorlauf, rücklauf)
        {
        }

        public override string GetBeschreibung()
        {
            // When linked, this returns the text built from the linked document data in
            // HeizflächenMerkmale.ToString; otherwise it returns the component's technical data.
            return Merkmale.IstMitHeizLastVerknüpft ? Merkmale.ToString() : TechnischeDaten;
        }

        /// <summary>
        /// True wenn das Bauteil im Materialauszug der HeizLast ausgeben werden soll.
        /// (Im Falle einer Verknüfung wird das Ausgabe dort erledigt)
        /// </summary>
        public bool IstImMaterialAuszugHinzuZufügen
        {
            // This is the exact negation of the link check, so linked surfaces are left out here.
            get { return !Merkmale.IstMitHeizLastVerknüpft; }
        }
    }
}
