/*
 * Event data with one settable flag that tells whether a Raumbuch is available.
 */
namespace Talrovel.Core.Calculation.Contracts.EventArgs
{
    public class RaumbuchAvailableEventArgs : System.EventArgs
    {
        public bool RaumbuchAvailable { get; set; }
    }
}
