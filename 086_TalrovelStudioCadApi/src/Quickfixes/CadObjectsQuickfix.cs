/*
 * Base class for quick fixes that act on CAD objects. SetTargetFromObject takes the handle from an
 * InvalidCadObjectException and stores it in CadHandles for subclasses to use.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using Teigha.DatabaseServices;

namespace Talrovel.Studio.CadApi.Quickfixes
{
    internal class CadObjectsQuickfix : QuickFix
    {
        /// <summary>
        /// Starts out empty, so subclasses can test Any() safely before any target has been set.
        /// </summary>
        public IEnumerable<CadHandle> CadHandles { get; private set; } = Enumerable.Empty<CadHandle>();


        public CadObjectsQuickfix(string text, string description, Action executeAction) : base(text, description, executeAction)
        {
        }

        public override void SetTargetFromObject(object obj)
        {
            // Any other kind of target leaves CadHandles as it was.
            if (obj is InvalidCadObjectException csharpObject)
            {
                CadHandles = new[] {new CadHandle(csharpObject.Handle)};
            }
        }
    }
}
