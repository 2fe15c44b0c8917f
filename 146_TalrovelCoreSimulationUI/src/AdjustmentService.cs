/*
 * Gathers the plain and therm valves of a boiler into one list and shows them in a modal dialog.
 */
using Talrovel.Core.Simulation.Symbols;
using System.Collections.Generic;
using Boiler = Talrovel.Core.Simulation.Symbols.Boiler;

namespace Talrovel.Core.Simulation.UI
{
    public class AdjustmentService
    {
        #region FactoryAdjustment

        public void GlobalValveAdjustment(Boiler boiler)
        {
            // A null boiler ends the call without opening a dialog.
            if (boiler == null)
            {
                return;
            }

            // For each section in turn, its plain valves are added before its therm valves, all
            // typed as BaseValve.
            List<BaseValve> valves = new List<BaseValve>();
            foreach (var item in boiler.Sections)
            {                
                foreach (Valve valve in item.Valves)
                {
                    valves.Add(valve);
                }
                foreach (ThermValve valve in item.ThermValves)
                {
                    valves.Add(valve);
                }
            }
            // The using block disposes the dialog once ShowDialog returns.
            using (UI.Dialoge.DlgGlobalValveAdjustment dlg = new UI.Dialoge.DlgGlobalValveAdjustment(valves))
            {
                dlg.ShowDialog();
            }
        }
        #endregion
    }
}
