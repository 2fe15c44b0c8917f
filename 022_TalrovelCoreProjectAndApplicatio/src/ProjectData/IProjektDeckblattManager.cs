/*
 * Contract for the holder of a project's ProjektDeckblatt: an availability flag for project data,
 * get and replace operations, and a change signal.
 */
using Talrovel.Common.ProjectData.Model;

namespace Talrovel.Core.ProjectAndApplicationData.ProjectData
{
    public interface IProjektDeckblattManager
    {
        bool IsProjectDataAvailable { get; }

        void SetProjektDeckblatt(ProjektDeckblatt deckblatt);

        ProjektDeckblatt GetProjektDeckblatt();

        void OnProjektDeckblattChanged();
    }

}
