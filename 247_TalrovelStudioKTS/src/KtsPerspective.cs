/*
 * Declares the KTS perspective, whose Id matches the default perspective string given on
 * KtsMainView.
 */
using Talrovel.Studio.Engine.Perspectives;

namespace Talrovel.Studio.KTS
{
    public class KtsPerspective : Perspective
    {
        public override string Displayname => "KTS Ansicht";

        public static string Id => "KtsPerspective";
    }
}
