/*
 * Extension methods that collect the pipes, flex pipes and family instances of a piping system's
 * network and turn Revit connector origins and model points into exchange positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Talrovel.Api.Upw;

namespace CalHydraConnect.DimensioningService.Extensions
{
    public static class RevitUpwExtensions
    {
        /// <summary>
        /// OfType keeps only the network elements of that runtime type and drops all others.
        /// </summary>
        public static IEnumerable<Pipe> GetPipes(this PipingSystem pipingSystem) => pipingSystem.PipingNetwork.OfType<Pipe>();

        public static IEnumerable<FlexPipe> GetFlexPipes(this PipingSystem pipingSystem) => pipingSystem.PipingNetwork.OfType<FlexPipe>();

        public static IEnumerable<FamilyInstance> GetFamilyInstances(this PipingSystem pipingSystem) => pipingSystem.PipingNetwork.OfType<FamilyInstance>();

        public static UpwPosition GetUpwPosition(this Connector connector) => connector.Origin.ToUpwPosition();

        /// <summary>
        /// Converts a model point (feet) to an exchange position in metres, rounded to millimetres.
        /// </summary>
        public static UpwPosition ToUpwPosition(this XYZ point)
        {
            return new UpwPosition(ToMeters(point.X), ToMeters(point.Y), ToMeters(point.Z));
        }

        /// <summary>
        /// ConvertFromInternalUnits turns internal feet into metres, and rounding to three decimals
        /// keeps millimetres, so 3.2808 ft gives 0.99998784 m, which becomes 1.0.
        /// </summary>
        private static double ToMeters(double value) => Math.Round(UnitUtils.ConvertFromInternalUnits(value, UnitTypeId.Meters), 3);
    }
}
