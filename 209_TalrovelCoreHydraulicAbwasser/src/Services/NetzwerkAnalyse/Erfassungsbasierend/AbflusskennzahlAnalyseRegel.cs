/*
 * Colours drainage objects by their discharge coefficient K. Execute collects every
 * EntwässerungsObjekt in the sections and groups the objects by their fixed coefficient ID, or by
 * the default ID when none is fixed. It emits one result item per group, named with the display
 * name and K. The item's colour blends LightGreen towards DarkGreen according to where K lies
 * between the smallest and largest configured coefficients. A group whose ID has no configured
 * entry shows "???" and is coloured red.
 */
namespace Talrovel.Core.Hydraulic.Abwasser.Services.NetzwerkAnalyse.Erfassungsbasierend;

using global::System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Abwasser.Bauteile.Einbauteile;
using Common.Services.Contracts.Analyse;
using Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend;
using Contracts.Optionen;
using Properties;

internal class AbflusskennzahlAnalyseRegel : ErfassungsAnalyseRegel
{
    public AbflusskennzahlAnalyseRegel(
        Func<IEnumerable<Teilstrecke>> getTeilstrecken,
        Func<IImmutableOptions> optionsGetter
    )
        : base(
            Resources.AbflusskennzahlAnalyseRegel_Abflusskennzahlen,
            Resources.AbflusskennzahlAnalyseRegel_Abflusskennzahlen_ToolTip,
            getTeilstrecken,
            optionsGetter
        )
    {
        // Both ends of the gradient must be set, because GetColor dereferences them with the
        // null-forgiving operator.
        StartFarbe = Colors.LightGreen;
        EndFarbe = Colors.DarkGreen;
    }

    public override RohrnetzAnalyseResult Execute()
    {
        var alleEntwässerungsObjekte = GetBauteile(GetTeilstrecken())
            .OfType<EntwässerungsObjekt>();

        List<AnalyseErgebnisItem> items = new();

        // The options must be AbwasserOptionen; any other options object throws
        // InvalidCastException here.
        var dimensioningOptions = ((AbwasserOptionen)Options).DimensioningOptions;
        var gleichzeitigkeiten = dimensioningOptions.Gleichzeitigkeiten;
        var standardGleichzeitigkeitsId = dimensioningOptions.DefaultGleichzeitigkeitsId;

        // The extremes are taken over all configured entries, not only the ones used by objects.
        // Min and Max throw InvalidOperationException when no entries are configured.
        var minAbflusskennzahl = gleichzeitigkeiten.Min(g => g.Abflusskennzahl);
        var maxAbflusskennzahl = gleichzeitigkeiten.Max(g => g.Abflusskennzahl);

        // Objects without a fixed ID are grouped under the default ID.
        // A fixed ID equal to the default therefore shares that entry.
        foreach (var similarEntwässerungsObjektGruppe in alleEntwässerungsObjekte.GroupBy(e => e.Merkmale.FestgelegteAbflusskennzahlId ?? standardGleichzeitigkeitsId))
        {
            // If the default ID is itself null, the key stays null and the lookup below finds
            // nothing unless an entry has a null ID.
            var abflusskennzahlId = similarEntwässerungsObjektGruppe.Key ?? standardGleichzeitigkeitsId;
            var abflusskennzahl = TryGetAbflusskennzahlFromId(abflusskennzahlId, gleichzeitigkeiten);

            // Two decimals in the current culture, e.g. 0.5 becomes "0.50".
            var abflusskennzahlStr = abflusskennzahl.HasValue ? $"{abflusskennzahl:F2}" : "???";
            items.Add(
                new AnalyseErgebnisItem
                {
                    Name = StandardGleichzeitigkeitUtils.GetDisplayNameFromId(abflusskennzahlId) + " K=" + abflusskennzahlStr,
                    ObjectIds = similarEntwässerungsObjektGruppe.Select(x => x.ObjectId),
                    Color = GetColor(minAbflusskennzahl, maxAbflusskennzahl, abflusskennzahl)!
                }
            );
        }

        return new RohrnetzAnalyseResult { Items = items.ToArray() };
    }

    private double? TryGetAbflusskennzahlFromId(
        string abflusskennzahlId,
        GleichzeitigkeitOptionen[] gleichzeitigkeiten
    )
    {
        // Returns null when no entry matches, which leads to the red colour. SingleOrDefault
        // throws if two configured entries share the same ID.
        var gleichzeitigkeit = gleichzeitigkeiten.SingleOrDefault(g => g.AbflusskennzahlId == abflusskennzahlId);
        return gleichzeitigkeit?.Abflusskennzahl;
    }

    private Color? GetColor(double minAbflusskennzahl, double maxAbflusskennzahl, double? abflusskennzahl)
    {
        if (!abflusskennzahl.HasValue)
            return Colors.Red;
        // Linear position between the extremes. Example: min 0.5, max 1.0, K 0.7 gives 0.4. If min
        // equals max, the position is 0.
        var scaleValue = maxAbflusskennzahl > minAbflusskennzahl
            ? (abflusskennzahl.Value - minAbflusskennzahl) / (maxAbflusskennzahl - minAbflusskennzahl)
            : 0;
        // K comes from the same list as min and max, so scaleValue stays between 0 and 1. With
        // scaleValue 0.4, each channel is 60% of the start colour plus 40% of the end colour.
        return Scale(StartFarbe!.Value, 1 - scaleValue) + Scale(EndFarbe!.Value, scaleValue);
    }

    /// <summary>
    /// Alpha is scaled too, and the byte cast truncates, e.g. a channel of 255 at 0.4 gives 102.
    /// </summary>
    private static Color Scale(Color c, double s)
    {
        return Color.FromArgb(
            (byte)(c.A * s),
            (byte)(c.R * s),
            (byte)(c.G * s),
            (byte)(c.B * s)
        );
    }
}
