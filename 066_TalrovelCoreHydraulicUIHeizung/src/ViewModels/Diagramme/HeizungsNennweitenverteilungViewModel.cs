/*
 * Provides the heating variant of the nominal-diameter distribution diagram. Media are coloured
 * with the heating palette, and the water-content tooltip is built from a design result. The
 * tooltip groups the result's sections by component kind and sums each group's volume through
 * AnlagenVolumenBerechnungsRegel. Building the tooltip also stores the total system volume in
 * WasserInhaltGesamt, so it refreshes that property each time it runs.
 */
using System.Linq;
using System.Text;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Diagramme;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.Services;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.Diagramme
{
    /// <summary>
    /// Declares no members of its own and only supplies the heating type for the nominal-diameter
    /// dependency interface.
    /// </summary>
    public class HeizungsNennweitenVerteilungDependencies : INennweitenVerteilungDependencies
    {
    }

    public class HeizungsNennweitenverteilungViewModel : NennweitenverteilungViewModel
    {
        protected override System.Windows.Media.Brush GetBrushOfMedium(Medium medium)
        {
            return MediumColorService.GetBrushOfHeizungsMedium(medium);
        }

        /// <summary>
        /// Each line is a resource label, a colon, two tabs and the volume as a litre display
        /// string. The final line has no trailing line break.
        /// </summary>
        protected override string UpdateWasserinhaltToolTip(Medium[] medien, IAuslegungsErgebnis ergebnis)
        {
            var teilstrecken = ergebnis.Teilstrecken.ToArray();
            // Pipe content, total volume and expansion vessels use only sections that carry a
            // pipe. The component groups below search all sections.
            var rohrstrecken = teilstrecken.Where(ts => ts.Rohr != null).ToArray();

            // The predicate selects which installed parts count as part of a thermal consumer.
            var teilstreckenVerbraucher
                = AnlagenVolumenBerechnungsRegel
                .GetBauteilInhalt<IThermischerVerbraucher>(teilstrecken, eb => eb.IstEinbauteilVonThermischerVerbraucher());

            var teilstreckenErzeuger
                = AnlagenVolumenBerechnungsRegel
                .GetBauteilInhalt<IThermischerErzeuger>(teilstrecken, eb =>eb.IstEinbauteilVonThermischerErzeuger());

            // The null argument passes no filter predicate for hydraulic separators.
            var teilstreckenWeiche
                = AnlagenVolumenBerechnungsRegel
                .GetBauteilInhalt<HydraulischeWeiche>(teilstrecken, null);

            // Distributors whose main component is a FußbodenHeizungsVerteilerEndBauteil are left
            // out of the distributor volume.
            var teilstreckenVerteiler
              = AnlagenVolumenBerechnungsRegel
              .GetBauteilInhalt<ThermischerVerteiler>(teilstrecken,
              vert=> !(vert.HauptBauteil is FußbodenHeizungsVerteilerEndBauteil));


            var teilstreckenRohrInhalt = AnlagenVolumenBerechnungsRegel.GetRohrInhalt(rohrstrecken);

            // The total is computed from the pipe sections alone, not by adding up the group
            // values above.
            var anlagenVolumen = AnlagenVolumenBerechnungsRegel.GetInhalt(rohrstrecken);


            // Distinct keeps a vessel that several sections reference from being counted more than
            // once. A vessel without a product adds Volumen.Zero. This capacity appears on its own
            // line after the total.
            var membranenAusdehnungsGefäße
                = rohrstrecken.SelectMany(ts => ts.Bauteile)
                .Distinct()
                .ToArray()
                .OfType<HeizungsMembranAusdehnungsGefäß>()
                .Sum(mag => mag.Produkt?.NennInhalt ?? Volumen.Zero);

            StringBuilder sbToolTip = new StringBuilder();
            sbToolTip.AppendFormat(Heizung.Properties.Resources.Hz_Volumina_Tooltip_Rohrleitungen + ":" +
                "\t\t" + teilstreckenRohrInhalt.GetGlobalDisplayStringInLtr());
            sbToolTip.AppendLine("");
            sbToolTip.AppendFormat(Heizung.Properties.Resources.Hz_Volumina_Tooltip_Erzeuger + ":" +
               "\t\t" + teilstreckenErzeuger.GetGlobalDisplayStringInLtr());
            sbToolTip.AppendLine("");
            sbToolTip.AppendFormat(Heizung.Properties.Resources.Hz_Volumina_Tooltip_Verbraucher + ":" + "\t\t" +
                teilstreckenVerbraucher.GetGlobalDisplayStringInLtr());
            sbToolTip.AppendLine("");
            // The buffer-storage label is filled with the hydraulic-separator volume.
            sbToolTip.AppendFormat(Heizung.Properties.Resources.Hz_Volumina_Tooltip_Pufferspeicher + ":" + "\t\t" +
               teilstreckenWeiche.GetGlobalDisplayStringInLtr());
            sbToolTip.AppendLine("");
            sbToolTip.AppendFormat(Heizung.Properties.Resources.Hz_Volumina_Tooltip_Verteiler + ":" + "\t\t" +
                teilstreckenVerteiler.GetGlobalDisplayStringInLtr());
            sbToolTip.AppendLine("");
            // Dash lines set the component groups apart from the total, and the total apart from
            // the expansion-vessel capacity.
            sbToolTip.AppendFormat("-----");
            sbToolTip.AppendLine("");
            sbToolTip.AppendFormat(Heizung.Properties.Resources.Hz_Volumina_Tooltip_Gesamt + ":" + "\t\t" +
                anlagenVolumen.GetGlobalDisplayStringInLtr());
            sbToolTip.AppendLine("");
            sbToolTip.AppendFormat("-----");
            sbToolTip.AppendLine("");
            sbToolTip.AppendFormat(Heizung.Properties.Resources.Hz_Volumina_Tooltip_MembranAusdehnungsGefäß + ":" + "\t\t" +
                membranenAusdehnungsGefäße.GetGlobalDisplayStringInLtr());


            // The total is stored as a side effect, so callers that read WasserInhaltGesamt see
            // the last computed tooltip's value.
            WasserInhaltGesamt = anlagenVolumen;
            return sbToolTip.ToString();
        }
    }
}
