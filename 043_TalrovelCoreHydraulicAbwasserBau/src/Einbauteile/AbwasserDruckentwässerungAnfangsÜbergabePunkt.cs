/*
 * Defines the start transfer point of pressure drainage as a registered component that acts as a
 * wastewater root. The constructor installs its own empty Merkmale type. The typed Merkmale
 * property casts the base value to that type.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Cad, componentKind.ProaquaAbwasserDruckentwässerungAnfangsübergabepunkt)]
    public class AbwasserDruckentwässerungAnfangsÜbergabePunkt : TeilfüllungsÜbergangBase, IAbwasserRoot
    {
        public AbwasserDruckentwässerungAnfangsÜbergabePunkt()
        {
            Merkmale = new AbwasserDruckentwässerungAnfangsÜbergabePunktMerkmale();
        }

        
        /// <summary>
        /// A new array is built on each read, so callers may change it without affecting other
        /// readers.
        /// </summary>
        public override string[] TypNamen => new[] { Resources.BauteilTyp_Übergabepunkt };

        public AbwasserDruckentwässerungAnfangsÜbergabePunktMerkmale Merkmale
        {
            // Throws InvalidCastException if base.Merkmale was set to any other Merkmale type
            // through the base class.
            get => (AbwasserDruckentwässerungAnfangsÜbergabePunktMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }
    }

    [Serializable]
    public class AbwasserDruckentwässerungAnfangsÜbergabePunktMerkmale : BauteilMerkmale
    {
    }
}
