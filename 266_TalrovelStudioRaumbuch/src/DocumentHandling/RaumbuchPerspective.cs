/*
 * Defines the room book perspective with a fixed identifier and its German display name.
 */
using Talrovel.Studio.Engine.Perspectives;

namespace Talrovel.Studio.Raumbuch.DocumentHandling
{
    public class RaumbuchPerspective : Perspective
    {
        public static string Id => @"RaumbuchPerspective";
        public override string Displayname => "Raumbuch-Ansicht";
    }
}
