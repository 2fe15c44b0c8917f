/*
 * Holds the active perspective and switches it by id, with a separate forced variant.
 */
namespace Talrovel.Studio.Engine.Perspectives
{
    public interface IPerspectiveController  
    {
        Perspective ActivePerspective { get; }

        void ActivatePerspective(string perspektiveId);

        void ForceActivatePerspective(string perspektiveId);
    }
}
