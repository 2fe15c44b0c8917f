/*
 * Defines the project workspace view, giving it a fixed static identifier and the German display
 * name shown for it.
 */
namespace Talrovel.Studio.UI.WPF.Services.Perspectives
{
    public class ProjectPerspective : Engine.Perspectives.Perspective
    {
        public static string Id
        {
            get
            {
                return "ProjectPerspective";
            }
        }


        public override string Displayname
        {
            get { return "Projekt Ansicht"; }
        }
    }
}
