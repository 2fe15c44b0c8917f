/*
 * Marks an HHInstance as being in a DHCI transaction for the lifetime of this object, after first
 * working off its DHCI events, and clears the mark in Dispose.
 */
using System;

namespace Talrovel.Interface.DHCI
{
    internal class DhciObserver : IDisposable
    {
        private HHInstance _ObservedInstance;

        internal DhciObserver(HHInstance observedInstance)
        {
            _ObservedInstance = observedInstance;

            // Calls DoDhciEvents for as long as _IsHCTransacting is set and no event handling is
            // running; while handling is running it proceeds at once.
            while (observedInstance._IsHCTransacting && !observedInstance._IsEventHandling)
            {
                observedInstance.DoDhciEvents();
            }

            observedInstance._IsDhciTransacting = true;
        }

        public void Dispose()
        {
            _ObservedInstance._IsDhciTransacting = false;
        }
    }
}
