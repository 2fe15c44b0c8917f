/*
 * Handles the hidden AdjustGrid command, which sets the drawing grid spacing from its first
 * argument: "+" moves up to the next multiple of 0.05, "-" moves down to the previous one, and any
 * other text is parsed as the new spacing. After any change, the X grid value is copied to the Y
 * grid and to both snap spacings, so grid and snap always stay square and equal.
 */
using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi;
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.Engine.CommandModel;
using System;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden
{
    [CommandRegistration("AdjustGrid", Hidden = true)]
    class AdjustGridCommand : CadApiCommand
    {
        /// <summary>
        /// Step size in meters for "+" and "-"; the helpers also snap the spacing onto multiples of
        /// this value.
        /// </summary>
        const double _GRID_INCREMENT_IN_METER = 0.05;

        public override void ExecuteNonInteractive()
        {
            string arg1 = GetCommandArgs(1);

            switch (arg1)
            {
                case "+":
                    CadDocument.Properties.GridSpaceX = IncGrid();
                    break;
                case "-":
                    // At or below one step, "-" leaves the grid unchanged and also skips the Y
                    // grid and snap copy below.
                    if (CadDocument.Properties.GridSpaceX <= _GRID_INCREMENT_IN_METER) { return; }
                    CadDocument.Properties.GridSpaceX = DecGrid();
                    break;
                default:
                    Double arg2;
                    // The argument is read a second time and parsed with the current culture; text
                    // that is not a number raises a user-facing error instead of changing the
                    // grid.
                    if (!Double.TryParse(GetCommandArgs(1), out arg2)) throw new InvalidUserOperationException(String.Format("Bitte geben Sie als Parameter für '{0}' '+', '-' oder eine Zahl ein.", CommandLine), false);
                    CadDocument.Properties.GridSpaceX = arg2;
                    break;
            }
            // All three values follow GridSpaceX, whichever case set it.
            CadDocument.Properties.GridSpaceY = CadDocument.Properties.GridSpaceX;
            CadDocument.Properties.SnapSpaceX = CadDocument.Properties.GridSpaceX;
            CadDocument.Properties.SnapSpaceY = CadDocument.Properties.GridSpaceX;
        }

        private double IncGrid()
        {
            // The inner Round absorbs floating error before Floor: 0.15/0.05 gives
            // 2.9999999999999996, rounded to 3, so the result is 0.20 and not 0.15. An off-grid
            // 0.12 gives 2.4, floored to 2, so the result is 0.15.
            return Math.Round(Math.Floor(Math.Round(CadDocument.Properties.GridSpaceX / _GRID_INCREMENT_IN_METER, 2)) * _GRID_INCREMENT_IN_METER + _GRID_INCREMENT_IN_METER, 2);
        }

        private double DecGrid()
        {
            // Mirrors IncGrid with Ceiling: 0.12 gives 2.4, ceiled to 3, then 0.15 - 0.05 = 0.10.
            // An on-grid 0.20 gives 4, so the result is 0.15.
            return Math.Round(Math.Ceiling(Math.Round(CadDocument.Properties.GridSpaceX / _GRID_INCREMENT_IN_METER, 2)) * _GRID_INCREMENT_IN_METER - _GRID_INCREMENT_IN_METER, 2);
        }
    }
}
