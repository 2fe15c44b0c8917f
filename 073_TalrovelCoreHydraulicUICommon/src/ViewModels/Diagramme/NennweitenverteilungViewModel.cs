using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Media;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.UI.Common.Properties;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Diagramme
{
    /// <summary>
    /// The pipe length of one nominal diameter within one medium's series.
    /// </summary>
    public class NennweitenBalken
    {
        public NennweitenBalken(int nennweite, Länge rohrleitungsLänge)
        {
            Nennweite = nennweite;
            RohrleitungsLänge = rohrleitungsLänge;
        }

        public int Nennweite { get; }
        public string NennweitenText => "DN " + Nennweite;
        public Länge RohrleitungsLänge { get; }
        public double LängeInMeter => RohrleitungsLänge.InMeter;
    }

    /// <summary>
    /// The bars of one medium: one per nominal diameter of the chart, in its order, drawn in the medium's brush
    /// (null: the chart's default colour).
    /// </summary>
    public class NennweitenverteilungsReihe
    {
        public NennweitenverteilungsReihe(Medium medium, Brush brush, IReadOnlyList<NennweitenBalken> balken)
        {
            Medium = medium;
            Brush = brush;
            Balken = balken;
        }

        public Medium Medium { get; }
        public Brush Brush { get; }
        public IReadOnlyList<NennweitenBalken> Balken { get; }
    }

    /// <summary>
    /// Nominal diameter distribution of a design result: the length of the sized pipes (sections that
    /// have a pipe) per nominal diameter, one series per medium, and a tooltip with the water content.
    /// The trades derive from it for their media colours and their content tooltip.
    /// </summary>
    public class NennweitenverteilungViewModel : INennweitenverteilungViewModel, INotifyPropertyChanged
    {
        private IReadOnlyList<NennweitenverteilungsReihe> _reihen = new NennweitenverteilungsReihe[0];
        private IReadOnlyList<int> _nennweiten = new int[0];
        private string _wasserinhaltToolTip;
        private Volumen _wasserInhaltGesamt = Volumen.Zero;

        public event PropertyChangedEventHandler PropertyChanged;

        public string XAchsenLabel => Resources.NennweitenverteilungViewModel_XAchsenLabel_Nennweite;

        public string YAchsenLabel => Resources.NennweitenverteilungViewModel_YAchsenLabel_Rohrleitungslänge;

        /// <summary>The nominal diameters of all sized pipes, ascending.</summary>
        public IReadOnlyList<int> Nennweiten
        {
            get => _nennweiten;
            private set { _nennweiten = value; OnPropertyChanged(); }
        }

        public IReadOnlyList<NennweitenverteilungsReihe> Reihen
        {
            get => _reihen;
            private set { _reihen = value; OnPropertyChanged(); }
        }

        public string WasserinhaltToolTip
        {
            get => _wasserinhaltToolTip;
            private set { _wasserinhaltToolTip = value; OnPropertyChanged(); }
        }

        public Volumen WasserInhaltGesamt
        {
            get => _wasserInhaltGesamt;
            protected set { _wasserInhaltGesamt = value; OnPropertyChanged(); }
        }

        public void Update(IAuslegungsErgebnis auslegungsErgebnis)
        {
            var rohrstrecken = auslegungsErgebnis?.Teilstrecken.Where(ts => ts.Rohr != null).ToArray() ?? new Teilstrecken.Teilstrecke[0];
            var medien = rohrstrecken.Select(ts => ts.Medium).Distinct().OrderBy(m => m).ToArray();
            var nennweiten = rohrstrecken.Select(ts => ts.Rohr.Nennweite).Distinct().OrderBy(dn => dn).ToArray();

            Nennweiten = nennweiten;
            Reihen = medien
                .Select(medium => new NennweitenverteilungsReihe(
                    medium,
                    GetBrushOfMedium(medium),
                    nennweiten
                        .Select(dn => new NennweitenBalken(dn, rohrstrecken.Where(ts => ts.Medium == medium && ts.Rohr.Nennweite == dn).Sum(ts => ts.Länge)))
                        .ToArray()))
                .ToArray();

            WasserInhaltGesamt = Volumen.Zero;
            WasserinhaltToolTip = auslegungsErgebnis == null ? null : UpdateWasserinhaltToolTip(medien, auslegungsErgebnis);
        }

        /// <summary>
        /// The brush of a medium's series; the trades answer their media colours. Null: the chart
        /// draws the series in its own default colour.
        /// </summary>
        protected virtual Brush GetBrushOfMedium(Medium medium)
        {
            return null;
        }

        /// <summary>
        /// The content of the sized pipes per medium and in total; sets <see cref="WasserInhaltGesamt"/>.
        /// </summary>
        protected virtual string UpdateWasserinhaltToolTip(Medium[] medien, IAuslegungsErgebnis ergebnis)
        {
            var rohrstrecken = ergebnis.Teilstrecken.Where(ts => ts.Rohr != null).ToArray();
            var sbToolTip = new StringBuilder();
            foreach (var medium in medien)
            {
                var inhalt = rohrstrecken.Where(ts => ts.Medium == medium).Sum(ts => ts.Inhalt);
                sbToolTip.AppendLine(Resources.NennweitenverteilungViewModel_ToolTip_Inhalt + " " + medium + ":\t\t" + inhalt.GetGlobalDisplayStringInLtr());
            }

            WasserInhaltGesamt = rohrstrecken.Sum(ts => ts.Inhalt);
            sbToolTip.Append(Resources.NennweitenverteilungViewModel_ToolTip_Inhalt + ":\t\t" + WasserInhaltGesamt.GetGlobalDisplayStringInLtr());
            return sbToolTip.ToString();
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
