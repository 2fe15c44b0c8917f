/*
 * Creates the wastewater trade descriptor once and registers it through Gewerk.AddGewerk. Both
 * steps run in the static constructor, so the trade is registered the first time any static member
 * of AbwasserGewerk is touched, and not before.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Services.GewerkModel;

namespace Talrovel.Core.Hydraulic.Abwasser;

public static class AbwasserGewerk
{
    /// <summary>
    /// Runs once per application domain. If the Gewerk constructor or AddGewerk throws here, the
    /// type fails to initialise and every later access to AbwasserGewerk.Gewerk throws as well.
    /// </summary>
    static AbwasserGewerk()
    {
        // The media list and the label list both hold nine entries in matching order, so keep them
        // in step when adding a medium. Medium.Schmutzwasser is also passed again as a separate
        // argument after the media list.
        Gewerk = new Gewerk(
            "Abwasser",
            "AW",
            10,
            Properties.Resources.AbwasserGewerk_Name,
            "Abwasser Rohrnetze bearbeiten",
            [
                Medium.Schmutzwasser,
                Medium.Regenwasser,
                Medium.Luft,
                Medium.Mischwasser,
                Medium.NotEntwässerung,
                Medium.Fett,
                Medium.DruckentwässerungHebeanlage,
                Medium.Ölhaltigesschmutzwasser,
                Medium.StandardGewerk
            ],
            Medium.Schmutzwasser,
            "Images/toilet_24.png",
            [
                "Schmutzwasser",
                "Regenwasser",
                "Lüftung",
                "Mischwasser",
                "Notentwässerung",
                "Fett",
                "Hebeanlage",
                "Abscheider",
                "Beispielzeichnung"
            ]
        );

        // Registers the instance assigned just above, so the property never exposes an
        // unregistered trade.
        Gewerk.AddGewerk(Gewerk);
    }

    public static Gewerk Gewerk { get; }
}
