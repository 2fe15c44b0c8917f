using System;

namespace Talrovel.Dpni.BricsCad.Sections
{
    /// <summary>
    /// This class can be used to ignore object modified events.
    /// </summary>
    public class IgnoreObjectModifySection : IDisposable
    {
        private readonly IIgnoreableObjectModifiedEventSubscriber _ignoreableObjectModifiedEventSubscriber;

        /// <summary>
        /// Initializes a new instance of the <see cref="IgnoreObjectModifySection"/> class.
        /// </summary>
        /// <param name="ignoreableObjectModifiedEventSubscriber">The Ignoreable Object Modified Event Subscriber.</param>
        public IgnoreObjectModifySection(IIgnoreableObjectModifiedEventSubscriber  ignoreableObjectModifiedEventSubscriber)
        {
            _ignoreableObjectModifiedEventSubscriber = ignoreableObjectModifiedEventSubscriber;
            _ignoreableObjectModifiedEventSubscriber.IgnoreObjectModified = true;
        }
        
        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            _ignoreableObjectModifiedEventSubscriber.IgnoreObjectModified = false;
        }
    }
}
