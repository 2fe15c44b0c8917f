/*
 * Contract for switching the studio to the perspective identified by a string.
 */
using System;

namespace Talrovel.Studio.CadApi.Perspectives
{
    public interface IPerspectiveActivator
    {
        void ActivatePerspective(String perspektiveId);
    }
}
