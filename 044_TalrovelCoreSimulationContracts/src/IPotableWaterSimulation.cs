/*
 * Contract for a potable-water simulation whose dcs model is swapped through get and set methods,
 * while callers observe its run through plain events and follow progress through args that allow a
 * Cancel request.
 */
using System;

using Talrovel.Core.Simulation.Contracts.Events;
using Talrovel.Core.Simulation.Contracts.Model;


namespace Talrovel.Core.Simulation.Contracts
{
    public interface IPotableWaterSimulation
    {

        #region Properties

        dcs GetModel();

        void SetModel(dcs model);

        #endregion

        #region Events

        event EventHandler SimulationStarted;

        event EventHandler SimulationStoped;

        event EventHandler SimulatedStateChanged;

        event SimulationProgressDelegate Progress;

        #endregion
    }

}
