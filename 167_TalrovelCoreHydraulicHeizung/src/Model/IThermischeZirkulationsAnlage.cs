/*
 * Describes a circulation plant in thermal terms: its hydraulic circuits, mixer systems, terminal
 * flow paths and all sections, with a void call that sorts its hydraulic networks. KreisstromTyp
 * names the circuit flow kinds. Constant and variable flow carry the explicit values 0 and 1 and
 * localized descriptions, while the two mixer-side kinds take the implicit values 2 and 3 and have
 * plain descriptions only.
 */
using System.Collections.Generic;

using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Heizung.Model
{
    public interface IThermischeZirkulationsAnlage : IZirkulationsAnlage
    {
        IEnumerable<IHydraulischerKreis> HydraulischeKreise { get; }
        IEnumerable<MischSystem> MischSysteme { get; }
        IEnumerable<IHeizungsFließweg> EndständigeFließwege { get; }
        void SortiereHydraulischeNetze();
        IEnumerable<FluidTeilstrecke> AlleTeilstrecken { get; }
    }

    [System.Serializable]
    public enum KreisstromTyp
    {
        [Talrovel.Common.Utilities.Attributes.EnumDescription("KreisstromTyp_Mengenkonstant", typeof(Properties.HeizungResourceLoader))]
        [System.ComponentModel.Description("Mengenkonstant")]
        MengenKonstant = 0,
        [Talrovel.Common.Utilities.Attributes.EnumDescription("KreisstromTyp_Mengenvariabel", typeof(Properties.HeizungResourceLoader))]
        [System.ComponentModel.Description("Mengenvariabel")]
        MengenVariabel = 1,
        // The flow kinds on either side of a mixer system (MischSysteme).
        [System.ComponentModel.Description("Offen")]
        Offen,
        [System.ComponentModel.Description("Geschlossen")]
        Geschlossen
    }
}
