/*
 * Builds, entirely in the constructor, the flow breakdown that a view shows for one wastewater
 * section. It starts from the section's result object from `GetAbwasserDaten()`. Media compatible
 * with rainwater get one rain-related row with a rain-event suffix and tooltip, and the total is
 * hidden. Any other medium gets five partial-flow rows and a visible total. The constructor then
 * adds one row per drainage-index result, resolved against the dimensioning options, and one row
 * for the largest consumer, which carries the flow path for selection. Finally it derives the
 * usage-type shares from the drainage-index rows. The `Formelzeichen` strings are XAML `Run`
 * fragments for subscript rendering.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.VolumeFlows;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Abwasser.Converters;
using Talrovel.Core.Hydraulic.UI.Abwasser.Extensions;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.VolumeFlows
{
    public class AbflussVolumenstromErgebnisViewModel : INotifyPropertyChanged, INutzungsartenAnteileViewModel
    {
        public Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom AbflussTotal { get; set; }
        public bool IsAbflussTotalVisible { get; set; }
        public List<GleichzeitigkeitenAufteilungsHelper> VolumenstromAufteilungHelpersAbflusskennzahlen { get; set; }
        public List<VolumenstromAufteilungHelper> VolumenstromAufteilungHelpersAbflüsse { get; set; }

        public List<VolumenstromAufteilungHelper> VolumenstromAufteilungHelpersGrössterVerbraucher { get; set; }
        public IEnumerable<NutzungsartAnteil>? NutzungsartenAnteile { get; set; }

        public AbflussVolumenstromErgebnisViewModel(AbwasserTeilstrecke abwasserTeilstrecke,IAusgelegterFließweg fließwegGrößterVerbraucher, AbwasserDimensioningOptions abwasserDimensioningOptions, Action<IAusgelegterFließweg> selectFließwegAction)
        {
            var abwasserTeilstreckenErgebnis = abwasserTeilstrecke.AuslegungsFall.GetAbwasserDaten();
            // This branch decides between the single rain-related row (total hidden) and the
            // five-row breakdown (total visible).
            if(abwasserTeilstrecke.Medium.IstRegenwasserKompatiblesMedium())
            {
                IsAbflussTotalVisible = false;

                var regenereignis = abwasserTeilstreckenErgebnis.RegenspendenInfo?.ToRegenereignis();
                string? regenereignisToolTip = null;
                string? regenereignisFormelzeichenAnhang = null;
                // Without a rain event, both the symbol suffix and the tooltip stay null, so the
                // symbol is shown without any parenthesised addition.
                if(regenereignis != null)
                {
                    regenereignisFormelzeichenAnhang = $" ({regenereignis})";
                    regenereignisToolTip = abwasserTeilstreckenErgebnis.GetRegenereignisTooltip();
                }
                VolumenstromAufteilungHelper volumenstromAufteilungHelperAbflussPart;
                // Within rain-compatible media, `Mischabwasser` and `NotEntwässerung` show the
                // rainwater flow Qr. Every other such medium shows the minimum emergency drainage
                // capacity Qnot.
                if (abwasserTeilstrecke.Medium != Talrovel.Common.Domaintypes.Hydraulik.Medium.Mischabwasser && abwasserTeilstrecke.Medium != Talrovel.Common.Domaintypes.Hydraulik.Medium.NotEntwässerung)
                {
                    volumenstromAufteilungHelperAbflussPart = new VolumenstromAufteilungHelper(VolumenstromArt.MindestabflussvermögenNotentwässerung, selectFließwegAction)
                    {
                        Bezeichnung = Resources.AbflussVolumenstromErgebnisViewModel_Mindestabflussvermögen_Notentwässerung,
                        Formelzeichen = "Q<Run BaselineAlignment='Subscript' Text='Not' FontSize='8' />" + regenereignisFormelzeichenAnhang,
                        Volumenstrom = abwasserTeilstreckenErgebnis.MindestabflussvermögenNotentwässerungQnot,
                        ToolTip = regenereignisToolTip
                    };
                }
                else
                {
                    volumenstromAufteilungHelperAbflussPart = new VolumenstromAufteilungHelper(VolumenstromArt.Regenwasserabfluss, selectFließwegAction)
                    {
                        Bezeichnung = Resources.AbflussVolumenstromErgebnisViewModel_Regenwasserabfluss,
                        Formelzeichen = "Q<Run BaselineAlignment='Subscript' Text='r,a' FontSize='8' />" + regenereignisFormelzeichenAnhang,
                        Volumenstrom = abwasserTeilstreckenErgebnis.RegenwasserabflussQr,
                        ToolTip = regenereignisToolTip
                    };
                }
                // In the rain-compatible branch the list always holds exactly one row.
                VolumenstromAufteilungHelpersAbflüsse = new List<VolumenstromAufteilungHelper>
                {
                    volumenstromAufteilungHelperAbflussPart
                };
            }
            else
            {
                IsAbflussTotalVisible = true;
                // Fixed order: foul water, rainwater, grease, continuous flow, pump flow. Unlike
                // the rain branch, these rows get neither a tooltip nor a rain-event suffix.
                VolumenstromAufteilungHelpersAbflüsse = new List<VolumenstromAufteilungHelper>
                {
                    new VolumenstromAufteilungHelper(VolumenstromArt.Schmutzwasserabfluss, selectFließwegAction)
                    {
                        Bezeichnung = Resources.AbflussVolumenstromErgebnisViewModel_Schmutzwasserabfluss,
                        Formelzeichen = "Q<Run BaselineAlignment='Subscript' Text='WW' FontSize='8' />",
                        Volumenstrom = abwasserTeilstreckenErgebnis.SchmutzwasserAbflussQww
                    },
                    new VolumenstromAufteilungHelper(VolumenstromArt.Regenwasserabfluss, selectFließwegAction)
                    {
                        Bezeichnung = Resources.AbflussVolumenstromErgebnisViewModel_Regenwasserabfluss,
                        Formelzeichen = "Q<Run BaselineAlignment='Subscript' Text='r,a' FontSize='8' />",
                        Volumenstrom = abwasserTeilstreckenErgebnis.RegenwasserabflussQr
                    },
                    new VolumenstromAufteilungHelper(VolumenstromArt.Fettabfluss, selectFließwegAction)
                    {
                        Bezeichnung = Resources.AbflussVolumenstromErgebnisViewModel_Fett,
                        Formelzeichen = "Q<Run BaselineAlignment='Subscript' Text='s' FontSize='8' />",
                        Volumenstrom = abwasserTeilstreckenErgebnis.FettAbflussQs
                    },
                     new VolumenstromAufteilungHelper(VolumenstromArt.SwDauerabfluss, selectFließwegAction)
                     {
                         Bezeichnung =Resources.AbflussVolumenstromErgebnisViewModel_Dauerabfluss,
                         Formelzeichen = "Q<Run BaselineAlignment='Subscript' Text='c' FontSize='8' />",
                         Volumenstrom = abwasserTeilstreckenErgebnis.DauerAbflussQc
                     },
                    new VolumenstromAufteilungHelper(VolumenstromArt.Pumpenförderstrom, selectFließwegAction)
                    {
                        Bezeichnung = Resources.AbflussVolumenstromErgebnisViewModel_Pumpenförderstrom,
                        Formelzeichen = "Q<Run BaselineAlignment='Subscript' Text='p' FontSize='8' />",
                        Volumenstrom = abwasserTeilstreckenErgebnis.PumpenFörderstromQp
                    }
                };
            }
            // Assigned in both branches, even when `IsAbflussTotalVisible` is false.
            AbflussTotal = abwasserTeilstreckenErgebnis.GesamtAbwasserAbflussQtot;
            // The list is always created; when the result has no drainage-index results it stays
            // empty, and so do the usage shares built from it below.
            VolumenstromAufteilungHelpersAbflusskennzahlen = new List<GleichzeitigkeitenAufteilungsHelper>();
            if (abwasserTeilstreckenErgebnis.AbflussKennzahlErgebnisse != null)
            {
                // Copied to an array once so the per-result `Where` lookup does not re-enumerate
                // the options on every iteration.
                var gleichzeitigkeiten = abwasserDimensioningOptions.Gleichzeitigkeiten.ToArray();
                var nutzungsArtenFaktor = abwasserDimensioningOptions.NutzungsArtenFaktor;
                foreach (var abflussKennzahlErgebnis in abwasserTeilstreckenErgebnis.AbflussKennzahlErgebnisse)
                {
                    // `First()` throws `InvalidOperationException` when no simultaneity option has
                    // the result's `AbflusskennzahlId`, so every result id must exist in the
                    // options.
                    var abflussViewModel = new GleichzeitigkeitenAufteilungsHelper
                    {
                        Abflusskennzahl = gleichzeitigkeiten.Where(g => g.AbflusskennzahlId == abflussKennzahlErgebnis.AbflusskennzahlId).Select(AbwasserOptionenToOptionenViewModelConverter.Convert).First(),
                        Bezeichnung = abflussKennzahlErgebnis.AbflusskennzahlId,
                        Qww = abflussKennzahlErgebnis.SchmutzwasserAbflussQww,
                        SummeDu = abflussKennzahlErgebnis.SummeAnschlusswerte,
                        NutzungsArtenFaktor = nutzungsArtenFaktor
                    };

                    // The maximum is recomputed for each result. Every result whose Qww equals the
                    // maximum gets the factor `Eins`, so ties all get it. For example, Qww values
                    // 3, 5, 5 leave the first row with the options' factor and give the other two
                    // `Eins`.
                    if (abflussKennzahlErgebnis.SchmutzwasserAbflussQww == abwasserTeilstreckenErgebnis.AbflussKennzahlErgebnisse.Max(v => v.SchmutzwasserAbflussQww))
                    {
                        abflussViewModel.NutzungsArtenFaktor = Talrovel.Common.Domaintypes.Verhältnis.Eins;
                    }

                    VolumenstromAufteilungHelpersAbflusskennzahlen.Add(abflussViewModel);
                }
            }

            // This is the only row that gets a visible button and a flow path attached, so the
            // supplied selection action can act on the largest consumer's path.
            VolumenstromAufteilungHelpersGrössterVerbraucher = new List<VolumenstromAufteilungHelper>
            {
                new VolumenstromAufteilungHelper(VolumenstromArt.SwGrößterVerbraucher, selectFließwegAction)
                {
                    Bezeichnung = Resources.AnschlussteilAwEditorViewModel_Anschlusswert,
                    Formelzeichen = "DU",
                    Volumenstrom = abwasserTeilstreckenErgebnis.MaximalerAnschlussWert,
                    ButtonVisibility = Visibility.Visible,
                    Fließweg = fließwegGrößterVerbraucher

                }
            };

            // One share per drainage-index row, in the same order, copying its name, Qww and the
            // possibly overridden factor.
            var nutzungsartenAnteile = new List<NutzungsartAnteil>();
            foreach (var abflusskennzahlViewModel in VolumenstromAufteilungHelpersAbflusskennzahlen)
            {
                var nutzungsartenAnteil = new NutzungsartAnteil
                {
                    Name = abflusskennzahlViewModel.Bezeichnung,
                    Volumenstrom = abflusskennzahlViewModel.Qww,
                    Anteil = abflusskennzahlViewModel.NutzungsArtenFaktor
                };
                nutzungsartenAnteile.Add(nutzungsartenAnteil);
            }
            NutzungsartenAnteile = nutzungsartenAnteile.ToArray();
            // An empty property name signals that all properties changed. During construction no
            // handler can be attached yet, so `PropertyChanged` is null here and the call has no
            // effect.
            OnPropertyChanged(string.Empty);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// `CallerMemberName` supplies the calling member's name when no name is passed.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
    /// <summary>
    /// Row data for one drainage index: the sum of connection values, the resulting Qww, the
    /// matching simultaneity option and the usage-type factor.
    /// </summary>
    public class GleichzeitigkeitenAufteilungsHelper
    {
        public Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom SummeDu { get; set; }
        public Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom Qww { get; set; }
        public GleichzeitigkeitViewModel Abflusskennzahl { get; set; }
        public string Bezeichnung { get; set; }
        /// <summary>
        /// Holds either the options' usage-type factor or `Eins` for the row or rows with the
        /// largest Qww.
        /// </summary>
        public Talrovel.Common.Domaintypes.Verhältnis NutzungsArtenFaktor { get; set; }
    }

}
