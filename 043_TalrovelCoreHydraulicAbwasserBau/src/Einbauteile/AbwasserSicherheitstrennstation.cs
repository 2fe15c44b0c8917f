/*
 * Defines the wastewater safety separation station as a drainage object with its own Merkmale
 * type. That type changes only the default flow calculation type. The typed Merkmale property
 * casts base.Merkmale, so the constructor must set the matching type first.
 */
using Talrovel.Core.BauteilLibrary;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    /// <summary>
    /// All three DN variants map to this single class. The nominal size is therefore not a separate
    /// type here.
    /// </summary>
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Cad, componentKind.ProaquaAbwasserSicherheitstrennstation_DN125)]
    [ComponentKind(componentTrade.Cad, componentKind.ProaquaAbwasserSicherheitstrennstation_DN160)]
    [ComponentKind(componentTrade.Cad, componentKind.ProaquaAbwasserSicherheitstrennstation_DN200)]
    public class AbwasserSicherheitstrennstation : EntwässerungsObjekt 
    {
        public AbwasserSicherheitstrennstationMerkmale Merkmale
        {
            get => (AbwasserSicherheitstrennstationMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }

        public AbwasserSicherheitstrennstation()
        {
            Merkmale = new AbwasserSicherheitstrennstationMerkmale();
        }
    }

    [Serializable]
    public class AbwasserSicherheitstrennstationMerkmale : EntwässerungsObjektMerkmale
    {
        /// <summary>
        /// Starts as VolumenstromVariabel instead of the base default. Because the property is
        /// settable, each instance may still change it.
        /// </summary>
        public override DurchflussBerechnungsTyp DurchflussBerechnungsTypDefault { get; set; } = Talrovel.Core.Hydraulic.Bauteile.DurchflussBerechnungsTyp.VolumenstromVariabel;
    }
}
