/*
 * Declares the contract for a circulation system that exposes its hydraulic circuits, mixing
 * systems, end flow paths and fluid sections, together with one operation that sorts its hydraulic
 * networks.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Heizung.Model
{
    public interface IHydraulischesVerteilsystem: IZirkulationsAnlage
    {
        IEnumerable<IHydraulischerKreis> HydraulischeKreise { get; }
        IEnumerable<MischSystem> MischSysteme { get; }
        IEnumerable<IHeizungsFließweg> EndständigeFließwege { get; }
        void SortiereHydraulischeNetze();
        IEnumerable<FluidTeilstrecke> AlleTeilstrecken { get; }
           
   }
}
