/*
 * Defines the standard workspace view, giving it a fixed static identifier and the German display
 * name shown for it.
 */
namespace Talrovel.Studio.UI.WPF.Services.Perspectives
{
    public class DefaultPerspective : Engine.Perspectives.Perspective
    {
        public static string Id
        {
            get
            {
                return "DefaultPerspective";
            }
        }


        public override string Displayname
        {
            get { return "Standard Ansicht"; }
        }
    }
}
