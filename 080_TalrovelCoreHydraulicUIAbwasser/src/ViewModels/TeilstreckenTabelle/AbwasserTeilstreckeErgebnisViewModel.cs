/*
 * Presents one wastewater pipe section as a row of a results table, combining the computed results
 * from `AuslegungsFall.GetAbwasserDaten()` with the section's own features and the section
 * options. The constructor fetches the result object once and keeps it with the options and the
 * cast section. Every property reads or recomputes its value on each access, so nothing is cached.
 * The target values are chained: `SollFüllungsgrad` feeds `Füllungsgrad` into an extension, and
 * `SollStrömungsgeschwindigkeit` does the same with `StrömungsGeschwindigkeit`.
 * `ErzeugeErgebnisViewModelCollection` wraps such rows in an array-backed collection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Ergebnisse;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.TeilstreckenTabelle
{
    public class AbwasserTeilstreckeErgebnisViewModel : TeilstreckeErgebnisViewModel
    {
        private readonly AbwasserTeilstreckenOptionen _abwasserTeilstreckenOptions;
        private readonly AbwasserTeilstrecke _abwasserTeilstrecke;
        private readonly AbwasserTeilstreckenErgebnis _abwasserTeilstreckenErgebnis;

        /// <summary>
        /// The base constructor receives the section before the cast on the last line runs, so a
        /// section that is not an `AbwasserTeilstrecke` fails with `InvalidCastException` only
        /// after the base has been built. The result object fetched here is held in a readonly
        /// field, so a result object later attached to the case is not picked up by this instance.
        /// </summary>
        public AbwasserTeilstreckeErgebnisViewModel(Teilstrecke teilstrecke, TeilstreckenBauteilViewModelFactory teilstreckenBauteilViewModelFactory, AbwasserTeilstreckenOptionen abwasserTeilstreckenOptions)
            : base(teilstrecke, teilstrecke.AuslegungsFall, teilstreckenBauteilViewModelFactory)
        {
            _abwasserTeilstreckenOptions = abwasserTeilstreckenOptions;
            _abwasserTeilstreckenErgebnis = teilstrecke.AuslegungsFall.GetAbwasserDaten();
            _abwasserTeilstrecke = (AbwasserTeilstrecke)teilstrecke;
        }

        /// <summary>
        /// Hides the base property and casts `base.Teilstrecke` again on every access rather than
        /// reading the `_abwasserTeilstrecke` field.
        /// </summary>
        public AbwasserTeilstrecke Teilstrecke => (AbwasserTeilstrecke)base.Teilstrecke;

        /// <summary>
        /// Derived from the stored result and the section's pipe; a null value here flows straight
        /// into `SollFüllungsgrad`.
        /// </summary>
        public Verhältnis? Füllungsgrad => _abwasserTeilstreckenErgebnis.TryGetEffektiverFüllungsGrad(_abwasserTeilstrecke.Rohr);

        /// <summary>
        /// Each read re-evaluates `Füllungsgrad`, so this property always reflects the current
        /// effective filling degree and options.
        /// </summary>
        public Verhältnis? SollFüllungsgrad => Teilstrecke.SollFüllungsGrad(Füllungsgrad, _abwasserTeilstreckenOptions);
        public StrömungsGeschwindigkeit? SollStrömungsGeschwindigkeit => Teilstrecke.SollStrömungsGeschwindigkeit(StrömungsGeschwindigkeit, _abwasserTeilstreckenOptions);


        public StrömungsGeschwindigkeit? StrömungsGeschwindigkeit =>
            _abwasserTeilstreckenErgebnis.EffektiveStrömungsGeschwindigkeit;

        public Verhältnis? Gefälle => Teilstrecke.Gefälle(_abwasserTeilstreckenOptions);

        public Länge? Höhenunterschied => _abwasserTeilstreckenErgebnis.GetHöhenunterschied(_abwasserTeilstreckenOptions);
        public Volumenstrom? SchmutzwasserAbfluss =>
            _abwasserTeilstreckenErgebnis.SchmutzwasserAbflussQww;

        public Volumenstrom? FettAbfluss =>
            _abwasserTeilstreckenErgebnis.FettAbflussQs;

        public Volumenstrom? Dauerabfluss =>
            _abwasserTeilstreckenErgebnis.DauerAbflussQc;

        public Volumenstrom? Regenwasserabfluss =>
            _abwasserTeilstreckenErgebnis.RegenwasserabflussQr;
        /// <summary>
        /// True only when a slope is stored on the section, the user may set it (the slopes are not
        /// taken from the drawing), the section can have a slope, and the rule resolves an actual
        /// value. Each of these checks returns false on its own.
        /// </summary>
        public bool IstFestgelegtesGefälle
        {
            get
            {
                // The cast of `Merkmale` throws if the features are of another type; a null slope
                // returns before the rule object is built.
                if(((AbwasserTeilstreckenMerkmale)_abwasserTeilstrecke.Merkmale).Gefälle == null)
                {
                    return false;
                }
                // A new rule instance is created on every property read from the options held by
                // this row.
                var teilstreckenGefälleOptionErmittlungsRegel = new TeilstreckenGefälleOptionErmittlungsRegel(_abwasserTeilstreckenOptions);
                if (!teilstreckenGefälleOptionErmittlungsRegel.CanEditGefälle(Teilstrecke))
                {
                    return false;
                }

                // Uses the static `CanHaveGefälle` check first, so `TryGetGefälle` is only asked
                // once both edit and capability checks pass.
                return TeilstreckenGefälleOptionErmittlungsRegel.CanHaveGefälle(Teilstrecke) && teilstreckenGefälleOptionErmittlungsRegel.TryGetGefälle(Teilstrecke).HasValue;
            }
        }
        public bool IstFestgelegterSollfüllungsgrad
        {
            get
            {
                // Both parts must hold: a target filling degree must resolve and a target must be
                // stored on the features; a resolved value without a stored one yields false.
                return SollFüllungsgrad.HasValue && ((AbwasserTeilstreckenMerkmale)_abwasserTeilstrecke.Merkmale).SollFüllungsGrad != null;
            }
        }

        public Volumenstrom? MindestabflussvermögenNotentwässerung =>
            _abwasserTeilstreckenErgebnis.MindestabflussvermögenNotentwässerungQnot;

        public Volumenstrom? GesamtAbwasserAbflussQtot =>
            _abwasserTeilstreckenErgebnis.GesamtAbwasserAbflussQtot;
        public Volumenstrom? Pumpenförderstrom =>
            _abwasserTeilstreckenErgebnis.PumpenFörderstromQp;
        public Volumenstrom? SummeAnschlusswerte =>
            _abwasserTeilstreckenErgebnis.SummeAnschlusswerte;

        public Volumenstrom? ZulässigerAbwasserabfluss =>
            _abwasserTeilstreckenErgebnis.ZulässigerAbwasserabflussQmax;
        
        public string? QzulBerechnungsgrundlage => _abwasserTeilstreckenErgebnis.QzulBerechnungsgrundlage;
        public string? Regenereignis
        {
            get
            {
                // A missing `RegenspendenInfo` makes both the event and the returned text null.
                var regenereignis =
                    _abwasserTeilstreckenErgebnis.RegenspendenInfo?.ToRegenereignis();
                return regenereignis?.ToString();
            }
        }
       
        public string? RegenereignisToolTip
        {
            get
            {
                return _abwasserTeilstreckenErgebnis.GetRegenereignisTooltip();
            }
        }

        public int AnzahlWCs => _abwasserTeilstreckenErgebnis.AnzahlWCs;
        public int AnzahlKüchenspülen => _abwasserTeilstreckenErgebnis.AnzahlKüchenspülen;
        /// <summary>
        /// A fixed count overrides the drawn one; e.g. fixed 2 and drawn 5 gives 2, fixed null and
        /// drawn 5 gives 5.
        /// </summary>
        public int AnzahlBögen90 => _abwasserTeilstrecke.Merkmale.FestgelegteAnzahlWinkel90Grad ?? _abwasserTeilstrecke.Merkmale.GezeichneteAnzahlWinkel90Grad;

        public override ImageSource LeitungsartImage => Teilstrecke.GetLeitungsartImage();

        /// <summary>
        /// `Cast` is lazy, but the collection constructor's `ToArray` enumerates at once, so any
        /// item that is not an `AbwasserTeilstreckeErgebnisViewModel` throws `InvalidCastException`
        /// during this call.
        /// </summary>
        public override ITeilstreckeErgebnisViewModelCollection ErzeugeErgebnisViewModelCollection(IEnumerable<TeilstreckeErgebnisViewModel> viewModels)
        {
            return new AbwasserTeilstreckeErgebnisViewModelCollection(viewModels.Cast<AbwasserTeilstreckeErgebnisViewModel>());
        }
    }

    public class AbwasserTeilstreckeErgebnisViewModelCollection : ITeilstreckeErgebnisViewModelCollection
    {
        public IEnumerable<TeilstreckeErgebnisViewModel> TeilstreckenViewModels { get; }
        public AbwasserTeilstreckeErgebnisViewModelCollection(IEnumerable<AbwasserTeilstreckeErgebnisViewModel> viewModels)
        {
            // Materializes the sequence once so the lazy cast runs a single time and later changes
            // to the source do not alter this collection.
            TeilstreckenViewModels = viewModels.ToArray();
        }
    }
}
