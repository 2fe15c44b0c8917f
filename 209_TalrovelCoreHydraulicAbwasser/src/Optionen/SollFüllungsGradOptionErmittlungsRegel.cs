/*
 * Determines the target fill ratio of a drainage section. A ratio set directly on the section's
 * characteristics always wins. Otherwise the configured option, or else the DIN value, is taken
 * per section type. For collecting pipes after a lift station, and for base pipes and sewers, a 70
 * % floor is applied. Base pipes and sewers ventilated through an open shaft can be raised to 100
 * %, depending on the pipe's nominal width. TryGetSollFüllungsGrad returns null only when that
 * width is needed and no pipe is known. GetSollFüllungsGrad then throws InvalidOperationException
 * from Nullable.Value.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System;

namespace Talrovel.Core.Hydraulic.Abwasser.Optionen
{
    public class SollFüllungsGradOptionErmittlungsRegel
    {
        private readonly AbwasserTeilstreckenOptionen _abwasserTeilstreckenOptions;
        private readonly Verhältnis _füllungsgradAußen = Verhältnis.FromProzent(70);
        private readonly Verhältnis _füllungsgradHebeanlage = Verhältnis.FromProzent(70);

        public SollFüllungsGradOptionErmittlungsRegel(AbwasserTeilstreckenOptionen abwasserTeilstreckenOptions)
        {
            _abwasserTeilstreckenOptions = abwasserTeilstreckenOptions;
        }

        public virtual Verhältnis GetSollFüllungsGrad(AbwasserTeilstrecke teilstrecke, IRohr? rohrToSelect = null)
        {
            return TryGetSollFüllungsGrad(teilstrecke, rohrToSelect)!.Value;
        }

        public Verhältnis? TryGetSollFüllungsGrad(AbwasserTeilstrecke teilstrecke, IRohr? rohrToSelect = null)
        {
            // The cast requires the characteristics to be AbwasserTeilstreckenMerkmale; any other
            // type throws InvalidCastException here.
            if (((AbwasserTeilstreckenMerkmale)teilstrecke.Merkmale).SollFüllungsGrad.HasValue)
            {
                return ((AbwasserTeilstreckenMerkmale)teilstrecke.Merkmale).SollFüllungsGrad.Value;
            }

            // The type is determined only when no explicit ratio is set, and the DIN value is
            // computed even for the throwing pressure pipe case.
            var teilstreckenTyp = teilstrecke.ErmittleZuDimensionierendenTeilstreckenTyp();
            var belüftet = teilstrecke.AuslegungsFall.GetAbwasserDaten().IstBelüftet;

            var füllungsGradOption = teilstrecke.TryGetAbwasserTeilstreckeOptions(_abwasserTeilstreckenOptions)?.Füllungsgrad;
            var füllungsGradNachDin = DinBerechnungen.GetFüllungsgradNachDin(teilstreckenTyp, belüftet, teilstrecke.Medium);
            switch (teilstreckenTyp)
            {
                case TeilstreckenTyp.Abwasser.Fallleitung:
                    return füllungsGradOption ?? füllungsGradNachDin;
                case TeilstreckenTyp.Abwasser.Sammelleitung:
                    // Only the lift-station floor applies to collecting pipes, not the outdoor
                    // one. After a lift station, 50 % becomes 70 %, while 80 % stays 80 %.
                    var füllungsgradfallleitung = füllungsGradOption ?? füllungsGradNachDin;
                    if (teilstrecke.AuslegungsFall.GetAbwasserDaten().IstTeilstreckeNachHebeAnlage)
                    {
                        füllungsgradfallleitung = füllungsgradfallleitung < _füllungsgradHebeanlage ? _füllungsgradHebeanlage : füllungsgradfallleitung;
                    }

                    return füllungsgradfallleitung;
                case TeilstreckenTyp.Abwasser.Grundleitung:
                case TeilstreckenTyp.Abwasser.Kanal:
                    return TryGetSollFüllungsGradFürGrundUndKanalleitung(teilstrecke, füllungsGradOption, füllungsGradNachDin, rohrToSelect);
                // Connection pipes get the option or DIN value with no floor.
                case TeilstreckenTyp.Abwasser.Einzelanschlussleitung:
                case TeilstreckenTyp.Abwasser.Sammelanschlussleitung:
                    return füllungsGradOption ?? füllungsGradNachDin;
                case TeilstreckenTyp.Abwasser.Druckrohr:
                    throw new InvalidOperationException($@"'{nameof(GetSollFüllungsGrad)}': eine Rechnung mit dem SollFüllungsGrad einer '{teilstreckenTyp}' ist nicht vorgesehen.");
                default:
                    throw new NotImplementedException($@"'{nameof(GetSollFüllungsGrad)}': Unerwarteter Teilstreckentyp: {teilstreckenTyp}");
            }
        }

        /// <summary>
        /// Unlike the velocity check, a single connection pipe always qualifies here, whatever the
        /// medium.
        /// </summary>
        public bool CanHaveSollFüllungsGrad(Teilstrecke teilstrecke)
        {
            if (teilstrecke.Medium == Medium.Vakuumwasser)
            {
                return false;
            }

            if (!teilstrecke.Merkmale.TeilstreckenTyp.HasValue)
            {
                return false;
            }

            var teilstreckenTyp = teilstrecke.ErmittleZuDimensionierendenTeilstreckenTyp();
            if (!TeilstreckenTyp.IstAbwasserSammelTeilstreckenTyp(teilstreckenTyp))
            {
                return false;
            }

            if (teilstreckenTyp == TeilstreckenTyp.Abwasser.Druckrohr)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The lift-station and outdoor floors are both 70 %, so the else branch changes nothing
        /// when both flags are set. The open-shaft step then works on the floored value. Example:
        /// outdoors with DIN 50 % gives 70 %. With an open shaft, DN 100 keeps 70 %, while DN 150
        /// becomes 100 %.
        /// </summary>
        private Verhältnis? TryGetSollFüllungsGradFürGrundUndKanalleitung(
            AbwasserTeilstrecke teilstrecke,
            Verhältnis? optionenSollFüllungsGrad,
            Verhältnis füllungsGradNachDin,
            IRohr? rohrToSelect)
        {
            var ergebnis = teilstrecke.AuslegungsFall.GetAbwasserDaten();
            var sollFüllungsGrad = optionenSollFüllungsGrad ?? füllungsGradNachDin;
            if (ergebnis.IstTeilstreckeNachHebeAnlage && sollFüllungsGrad < this._füllungsgradHebeanlage)
            {
                sollFüllungsGrad = this._füllungsgradHebeanlage;
            }
            else if (ergebnis.IstAußerhalbVonGebäudenOderKanalleitung && sollFüllungsGrad < this._füllungsgradAußen)
            {
                sollFüllungsGrad = this._füllungsgradAußen;
            }

            // Open-shaft ventilation only acts when the ratio is still below 100 %; a ratio of 100
            // % skips the pipe lookup entirely.
            if (ergebnis.WirdBelüftetDurchOffenenSchacht && sollFüllungsGrad < Verhältnis.Eins)
            {
                if (ergebnis.IstTeilstreckeNachHebeAnlage)
                {
                    sollFüllungsGrad = Verhältnis.Eins;
                }
                else
                {
                    // A pipe passed by the caller takes precedence over the pipe already assigned
                    // to the section, so candidates can be evaluated before one is chosen.
                    var rohr = rohrToSelect ?? teilstrecke.Rohr;
                    if (rohr == null)
                    {
                        // Returned only when a pipe's width is needed and neither source provides
                        // a pipe.
                        return null;
                    }

                    // Below a nominal width of 150 the floored ratio is kept unchanged.
                    if (rohr.Nennweite >= 150)
                    {
                        sollFüllungsGrad = Verhältnis.Eins;
                    }
                }
            }

            return sollFüllungsGrad;
        }
    }
}
