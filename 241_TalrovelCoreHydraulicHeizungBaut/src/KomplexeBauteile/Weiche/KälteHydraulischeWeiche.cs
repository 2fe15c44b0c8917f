using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Fluid;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.Verteiler;
using System;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche
{
    /// <summary>
    /// Bauteil zur Darstellung einer hydraulischen Weiche für Kälte.
    /// Anschlüsse werden jeweils den Grundrichtungen HL und RL zugeordnet.
    /// Dementsprechend ist die Modellierung nicht 1:1.
    /// Bauteil ist immer bidirektional!
    /// </summary>
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.ThermalTechnic, componentKind.KaelteHydraulischeWeiche)]
    public class KälteHydraulischeWeiche : HydraulischeWeiche, IKälteHydraulischeWeiche
    {
        /// <summary>
        /// This class differs from the heating variant only in its chilled-water media. It keeps
        /// the base type name and Merkmale.
        /// </summary>
        public KälteHydraulischeWeiche()
            : base(Medium.KaltwasserVorlauf, Medium.KaltwasserRücklauf)
        {
        }
    }
}
