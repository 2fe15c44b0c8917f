/*
 * Solution that carries ids, one position per id and an arrow text, passed to the id-list base as
 * string parameters.
 */
using System;
using System.Windows.Media.Media3D;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.QuickFixes.Solutions
{
    class PositionsSolution : IdListSolution
    {
        public const string PositionsParameter = "positions";
        public const string ArrowTextParameter = "arrowText";

        public PositionsSolution(string id, string[] ids, Point3D[] positions, string arrowText) : base(id, ids, new[] {
            new SolutionParameter(PositionsParameter, Converter.Point3DsToString(positions)),
            new SolutionParameter(ArrowTextParameter, arrowText) })
        {
            // This check runs after the base constructor, so the positions are already serialized.
            // For example, two ids with three positions throw here.
            if (ids.Length != positions.Length)
            {
                throw new InvalidOperationException("Anzahl der Ids muss mit Anzahl der Positionen übereinstimmen.");
            }
        }
    }
}
