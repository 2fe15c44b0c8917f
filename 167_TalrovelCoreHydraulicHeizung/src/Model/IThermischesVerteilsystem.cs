/*
 * Groups the circulation plants and thermal producers of one distribution system with the
 * circuits, flow paths, sections, hydraulic networks and mixer systems that span them.
 * OnUpdateZirkulationsAnlagen is a void hook that takes no arguments.
 */
using System.Collections.Generic;

using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Heizung.Model
{
    public interface IThermischesVerteilsystem
    {
        IEnumerable<IThermischeZirkulationsAnlage> ZirkulationsAnlagen { get; }
        IEnumerable<IThermischerErzeugerMitZirkulation> ThermischeErzeuger { get; }
        IEnumerable<IHydraulischerKreis> HydraulischeKreise { get; }
        IEnumerable<IHeizungsFließweg> EndständigeFließwege { get; }
        IEnumerable<IFluidFließweg> Fließwege { get; }
        IEnumerable<FluidTeilstrecke> AlleTeilstrecken { get; }
        IEnumerable<IHydraulischesNetz> HydraulischeNetze { get; }
        IEnumerable<MischSystem> MischSysteme { get; }
        void OnUpdateZirkulationsAnlagen();
    }
}
