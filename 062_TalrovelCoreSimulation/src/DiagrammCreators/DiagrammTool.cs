/*
 * Builds 450 by 300 pixel diagram images for flowpaths and valves, each call using a fresh picture
 * creator for one object.
 */
using System.Drawing;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Symbols;

namespace Talrovel.Core.Simulation.DiagrammCreators
{
    public static class DiagrammTool
    {
        /// <summary>
        /// The thermal and pressure lines both come from a DcsFlpPictureCreator, which only differs
        /// in which bitmap method is called.
        /// </summary>
        public static Image GetThermLine(Flowpath flowpath)
        {
            var creator = new DcsFlpPictureCreator(flowpath);
            return creator.CreateThermLineBitmap(new Size(450, 300));
        }

        public static Image GetPressureLine(Flowpath flowpath)
        {
            var creator = new DcsFlpPictureCreator(flowpath);
            return creator.CreatePressureLineBitmap(new Size(450, 300));
        }

        public static Image GetInlinerLine(Flowpath flowpath)
        {
            var creator = new DcsInlinerPictureCreator(flowpath);
            return creator.CreateInlinerBitmap(new Size(450, 300));
        }

        public static Image GetCharacteristicLine(BaseValve baseValve)
        {
            var creator = new DcsValvePictureCreator(baseValve);
            return creator.CreateBitmap(new Size(450, 300));
        }
    }
}
