/*
 * Defines the contract for heating options: one selected fluid and an observable list of fluids,
 * both of which callers can replace.
 */
using Talrovel.Common.Physics.Fluids;
using System.Collections.ObjectModel;

namespace Talrovel.Core.Hydraulic.OptionConverter.Heizung.Model
{
    public interface IFluidOptionen
    {
        IFluid Fluid { get; set; }
        ObservableCollection<IFluid> Fluide { get; set; }
    }
}
