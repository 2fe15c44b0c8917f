/*
 * Internal exceptions without messages. The failure type for root search keeps the searched
 * function, the range it searched and the closest point it reached, so a caller can inspect them.
 */
using System;
using Talrovel.Common.HardyCross.Model;

namespace Talrovel.Common.HardyCross.Exceptions
{
    internal abstract class InternalException : Exception
    {
        protected InternalException()
        {
        }
    }

    internal class RootNotFoundException : InternalException
    {
        public Tuple<double, double> ClosestPoint { get; }
        public Func<double, double> Function { get; }
        public Interval Range { get; }

        internal RootNotFoundException(Tuple<double, double> closestPoint, Func<double, double> function,
            Interval range)
        {
            ClosestPoint = closestPoint;
            Function = function;
            Range = range;
        }
    }
}
