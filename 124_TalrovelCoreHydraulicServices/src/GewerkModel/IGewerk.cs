/*
 * Contract for a Gewerk that exposes its identity, display text, image, tags and media.
 * ActiveMedium is settable, while DefaultMedium is read-only, and Priority is an integer.
 */
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Text;

namespace Talrovel.Core.Hydraulic.Services.GewerkModel
{
    public interface IGewerk
    {
        string Id { get; }
        string Description { get; }
        IEnumerable<Medium> Medien { get; }
        string Name { get; }
        Medium ActiveMedium { get; set; }
        Medium DefaultMedium { get; }
        int Priority { get; }
        string OldId { get; set; }
        BitmapImage Image { get; }
        string ImageFileName { get; set; }
        Tag[] Tags { get; set; }
    }
}
