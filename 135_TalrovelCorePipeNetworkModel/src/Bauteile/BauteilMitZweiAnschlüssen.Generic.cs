/*
 * Typed variant of the two-connection fitting that exposes its characteristics as TMerkmale, kept
 * in the same base Merkmale slot.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Material.TechnicalData;
using System;
using System.ComponentModel;

namespace Talrovel.Core.PipeNetwork.Model.Bauteile
{
    [Serializable]
    public abstract class BauteilMitZweiAnschlüssen<TMerkmale> : BauteilMitZweiAnschlüssen, IBauteilMitMerkmalen<TMerkmale>
        where TMerkmale : BauteilMerkmale, new()
    {        
        protected BauteilMitZweiAnschlüssen()
        {
            // This runs after the base constructor has assigned a plain BauteilMerkmale, and
            // replaces it with the typed instance.
            this.Merkmale = new TMerkmale();
        }

        

        [ReadOnly(true)]
        public new TMerkmale Merkmale
        {
            // The cast throws if the base slot holds a different BauteilMerkmale type.
            get=> (TMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }
    }
}
