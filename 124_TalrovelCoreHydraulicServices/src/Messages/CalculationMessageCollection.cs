/*
 * Defines an internal message collection whose only constructor always passes true to its
 * MessageCollection base.
 */
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Hydraulic.Services.Messages
{
    internal class CalculationMessageCollection : MessageCollection
    {
        public CalculationMessageCollection() : base(true)
        {
        }
    }
}
