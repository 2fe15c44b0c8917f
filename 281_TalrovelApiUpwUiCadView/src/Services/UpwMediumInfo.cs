/*
 * Holds a drawing color and a trade name, both set once in the constructor.
 */
using System.Drawing;

namespace Talrovel.Api.Upw.Ui.CadView.Services
{
    internal class UpwMediumInfo
    {
        public UpwMediumInfo(Color color, string gewerk)
        {
            Color = color;
            Gewerk = gewerk;
        }

        public Color Color { get; }
        public string Gewerk { get; }
    }
}
