using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Fluid.Services.TeilstreckenErkennung
{
    public abstract class FluidTeilstreckenTypErmittlungsRegel
    {
        /// <summary>
        /// Gibt den in dieser Domain für Stockwerksleitung verwendeten <see cref="TeilstreckenTyp"/> statt.
        /// </summary>
        protected abstract TeilstreckenTyp StockwerksLeitungsTyp { get; }
        /// <summary>
        /// Gibt den in dieser Domain für Steig und Fallleitung verwendeten <see cref="TeilstreckenTyp"/> statt.
        /// </summary>
        protected abstract TeilstreckenTyp SteigOderFallLeitungsTyp { get; }
        /// <summary>
        /// Gibt den in dieser Domain für Verteilungsleitung und Hausanschluss verwendeten <see cref="TeilstreckenTyp"/> statt.
        /// </summary>
        protected abstract TeilstreckenTyp VerteilungsLeitungsTyp { get; }

        /// <summary>
        /// Called once per distinct chain section, after the defaults are set and before riser
        /// detection.
        /// </summary>
        protected abstract void ErkenneStartleitungsTyp(Teilstrecke teilstrecke);
        protected abstract void ErkenneEinzelZuleitungen(IEnumerable<ITeilstreckenKette> teilstreckenketten);

        public static Länge MaximalerHorizontalerVersatz { get { return Länge.FromMeter(0.4); } }
        public static Länge VertikalerMindestVersatzBeiHorizontalemVersatz { get { return Länge.FromMeter(0.4); } }
        public static Länge VertikalAusreichendesMinimumDefault { get { return Länge.FromMeter(2.55); } }

        /// <summary>
        /// Subclasses can override the vertical threshold. The other limits are fixed.
        /// </summary>
        public virtual Länge VertikalAusreichendesMinimum => VertikalAusreichendesMinimumDefault;
        public static Länge MindestSteigleitungsFolgenLänge { get { return Länge.FromMeter(3); } }

        /// <summary>
        /// Diese Methode setzt für jede Teilstrecke den Teilstreckentyp anhand einer zwischen Planer und Talrovel vereinbarten Methode (siehe Spezifikation "Teilstreckenerkennung").
        /// <para>Alle Teilstrecken die in den angegebenen Teilstreckenketten vorkommen werden angepasst.
        /// Es ist möglich, dass die selbe Teilstrecke in mehreren Teilstreckenketten vorkommt.
        /// In diesem Fall wird ein Wert wird als Teilstreckentyp gesetzt, jedoch nicht deterministisch einer der möglichen Werte gewählt.</para>
        /// </summary>
        /// <param name="teilstreckenKetten">Teilstreckenketten auf denene die Teilstreckenerkennung (Setzung der Teilstreckentypen) arbeiten soll.</param>
        public void ErkenneTeilstreckenTypen(IEnumerable<ITeilstreckenKette> teilstreckenKetten)
        {
            // Materialised once so the chains are not enumerated multiple times.
            var treeFwStaken = teilstreckenKetten as ITeilstreckenKette[] ?? teilstreckenKetten.ToArray();
            var teilstrecken = treeFwStaken
                .SelectMany(fw => fw.Teilstrecken)
                .Distinct()
                .ToArray();

            ErkenneTeilstreckenTypen(treeFwStaken, teilstrecken);
        }

        /// <summary>
        /// Diese Methode setzt für jede Teilstrecken den Teilstreckentyp anhand einer zwischen Planer und Talrovel vereinbarten Methode (siehe Spezifikation "Teilstreckenerkennung").
        /// <para>Alle Teilstrecken die in den angegebenen Teilstreckenketten vorkommen werden angepasst.
        /// Es ist möglich, dass die selbe Teilstrecke in mehreren Teilstreckenketten vorkommt.
        /// In diesem Fall wird ein Wert wird als Teilstreckentyp gesetzt, jedoch nicht deterministisch einer der möglichen Werte gewählt.</para>
        /// </summary>
        /// <param name="teilstreckenKetten">Teilstreckenketten auf denene die Teilstreckenerkennung (Setzung der Teilstreckentypen) arbeiten soll.</param>
        /// <param name="alleTeilstrecken">Vom Aufrufer bereit gestellte Liste aller Teilstrecken</param>
        public virtual void ErkenneTeilstreckenTypen(IEnumerable<ITeilstreckenKette> teilstreckenKetten, IEnumerable<Teilstrecke> alleTeilstrecken)
        {
            var teilstreckenKettenArray = teilstreckenKetten as ITeilstreckenKette[] ?? teilstreckenKetten.ToArray();
            var teilstreckenArray = alleTeilstrecken as Teilstrecke[] ?? alleTeilstrecken.ToArray();
            
            // The default is set on all supplied sections, including those in no chain. The
            // following steps only touch sections that occur in the chains.
            SetzeStockwerksLeitungAlsDefault(teilstreckenArray);

            var benötigteTeilstrecken = teilstreckenKettenArray
                .SelectMany(fw => fw.Teilstrecken)
                .Distinct()
                .ToArray();

            // The order is required. Risers must be detected before short riser sequences can fall
            // back. That fallback must run before distribution detection, so reverted sections are
            // treated as floor pipes.
            ErkenneStartLeitungen(benötigteTeilstrecken);
            ErkenneEinzelZuleitungen(teilstreckenKettenArray);
            ErkenneSteigUndFallLeitungen(benötigteTeilstrecken);
            ErkenneSteigleitungsFolgenKürzer3MeterAlsStockwerksleitungen(teilstreckenKettenArray);
            ErkenneVerteilungsLeitungen(teilstreckenKettenArray);
            ErkenneSonstigeLeitungsTypen(teilstreckenKettenArray, teilstreckenArray);
        }

        private void SetzeStockwerksLeitungAlsDefault(IEnumerable<Teilstrecke> teilstrecken)
        {
            foreach (var teilstrecke in teilstrecken)
            {
                // Types already set from the drawing are kept. Only sections without a type get
                // the default.
                if (teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == null)
                {
                    teilstrecke.Merkmale.TeilstreckenTypAusZeichnung = StockwerksLeitungsTyp;
                }
            }
        }

        private void ErkenneStartLeitungen(IEnumerable<Teilstrecke> teilstrecken)
        {
            foreach (var teilstrecke in teilstrecken)
            {
                ErkenneStartleitungsTyp(teilstrecke);
            }
        }

        private void ErkenneSteigUndFallLeitungen(IEnumerable<Teilstrecke> teilstrecken)
        {
            foreach (var teilstrecke in teilstrecken)
            {
                // Only sections that are still floor pipes are converted. Types from the drawing
                // and from the start-line and single-feeder rules are preserved.
                if (teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == StockwerksLeitungsTyp
                    && IstSteigOderFallLeitung(teilstrecke) && IsValidTeilstreckenTyp(SteigOderFallLeitungsTyp, teilstrecke))
                {
                    teilstrecke.Merkmale.TeilstreckenTypAusZeichnung = SteigOderFallLeitungsTyp;
                }
            }
        }

        private bool IsValidTeilstreckenTyp(TeilstreckenTyp teilstreckenTyp, Teilstrecke teilstrecke)
        {
            // An unknown medium accepts any section type.
            if (teilstrecke.Medium == Medium.Unbekannt)
            {
                return true;
            }
            return TeilstreckenTypMediumValidator.IsValidTeilstreckenTyp(teilstreckenTyp, teilstrecke.Medium);
        }

        private bool IstSteigOderFallLeitung(Teilstrecke teilstrecke)
        {
            var result = false;
            VersatzBerechnung.BerechneHorizontalenUndVertikalenVersatz(teilstrecke, out var horizontalerVersatz, out var vertikalerVersatz);
            // Absolute values are taken because flow direction does not matter for the
            // classification here. Direction is evaluated separately via the Z positions.
            horizontalerVersatz = Länge.FromMeter(Math.Abs(horizontalerVersatz.InMeter));
            vertikalerVersatz = Länge.FromMeter(Math.Abs(vertikalerVersatz.InMeter));
            // A section with purely vertical offset is a riser. One that is almost vertical also
            // counts (at most 0.4 m horizontal with at least 0.4 m vertical), as does one with
            // enough vertical rise (at least 2.55 m by default). For example, 0.3 m horizontal and
            // 0.5 m vertical gives a riser. So does 1 m horizontal and 2.6 m vertical. 1 m
            // horizontal and 2 m vertical does not.
            if (horizontalerVersatz.Equals(Länge.Zero) && !vertikalerVersatz.Equals(Länge.Zero))
            {
                result = true;
            }
            else if (horizontalerVersatz <= MaximalerHorizontalerVersatz
               && vertikalerVersatz >= VertikalerMindestVersatzBeiHorizontalemVersatz
            )
            {
                result = true;
            }
            else if (vertikalerVersatz >= VertikalAusreichendesMinimum)
            {
                result = true;
            }
            return result;
        }

        private bool? GetIstSteigendeSteigeFallleitung(Teilstrecke teilstrecke)
        {
            bool? istSteigendeSteigeFallleitung;

            try
            {
                // A section counts as rising when its inlet lies lower than its outlet. Non-riser
                // sections yield null, and so does a section whose positions throw
                // InvalidBauteilException, so one faulty part does not abort the whole run.
                istSteigendeSteigeFallleitung = teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == SteigOderFallLeitungsTyp
                                                ? teilstrecke.EingangsPosition.Z < teilstrecke.AusgangsPosition.Z
                                                : (bool?)null;
            }
            catch (Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions.InvalidBauteilException)
            {
                istSteigendeSteigeFallleitung = null;
            }

            return istSteigendeSteigeFallleitung;
        }

        /// <summary>
        /// Überführt alle Steigleitungsfolgen in Stockwerksleitungen, deren Gezeichnete Länge 3 m unterschreitet.
        /// </summary>
        /// <param name="teilstreckenketten">Teilstreckenketten, welche zur Untersuchung von Steigleitungsfolgen herangezogen werden sollen.</param>
        internal void ErkenneSteigleitungsFolgenKürzer3MeterAlsStockwerksleitungen(IEnumerable<ITeilstreckenKette> teilstreckenketten)
        {
            var maxSteigleitungsFolgenLänge = new Dictionary<Teilstrecke, Länge>();
            var aktuelleSteigleitungsFolge = new List<Teilstrecke>();

            foreach (var detailFw in teilstreckenketten)
            {
                bool? letzteteilstreckeIstSteigend = null;
                foreach (var teilstrecke in detailFw.Teilstrecken)
                {
                    var istSteigendeSteigeFallLeitung = GetIstSteigendeSteigeFallleitung(teilstrecke);

                    // Aktuelle Steigleitungsfolge endet, wenn die aktuelle Teilstrecke NICHT den Teilstreckentyp "SteigOderFallTyp" hat 
                    // ODER die letze Steigleitung in entgegengesetzte Fließrichtung fließt
                    if (teilstrecke.Merkmale.TeilstreckenTypAusZeichnung != SteigOderFallLeitungsTyp
                        || letzteteilstreckeIstSteigend != istSteigendeSteigeFallLeitung)
                    {
                        AktualisiereMaxLängenFürAktuelleSteigleitungsFolge(maxSteigleitungsFolgenLänge, aktuelleSteigleitungsFolge);
                    }
                    if (teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == SteigOderFallLeitungsTyp)
                    {
                        aktuelleSteigleitungsFolge.Add(teilstrecke);
                    }
                    letzteteilstreckeIstSteigend = istSteigendeSteigeFallLeitung;
                }
                // The open sequence is flushed at the end of each chain so a sequence never
                // continues into the next chain. The shared list is always empty again here.
                AktualisiereMaxLängenFürAktuelleSteigleitungsFolge(maxSteigleitungsFolgenLänge, aktuelleSteigleitungsFolge);
            }
            PasseSteigleitungsTypFürZuKurzeFolgenAn(maxSteigleitungsFolgenLänge);
        }

        private void AktualisiereMaxLängenFürAktuelleSteigleitungsFolge(Dictionary<Teilstrecke, Länge> maxSteigleitungsFolgenLänge, List<Teilstrecke> aktuelleSteigleitungsFolge)
        {
            if (aktuelleSteigleitungsFolge.Any())
            {
                // The sequence length is the sum of drawn lengths. For example, risers of 1.2 m
                // and 1.5 m give 2.7 m, which is below 3 m, so both fall back to floor pipes.
                var aktuelleFolgenLänge = aktuelleSteigleitungsFolge.Sum(ts => ts.GezeichneteLänge);
                foreach (var ts in aktuelleSteigleitungsFolge)
                {
                    // A section can lie in several chains and so in several sequences. It keeps
                    // the longest one, so it is only reverted if every sequence containing it is
                    // shorter than the minimum.
                    if (maxSteigleitungsFolgenLänge.TryGetValue(ts, out var maximaleFolgenLänge))
                    {
                        if (maximaleFolgenLänge < aktuelleFolgenLänge)
                        {
                            maxSteigleitungsFolgenLänge[ts] = aktuelleFolgenLänge;
                        }
                    }
                    else
                    {
                        maxSteigleitungsFolgenLänge.Add(ts, aktuelleFolgenLänge);
                    }
                }
                aktuelleSteigleitungsFolge.Clear();
            }
        }

        /// <summary>
        /// Runs after all chains have been scanned, so the maximum over all chains is known before
        /// any type is changed.
        /// </summary>
        private void PasseSteigleitungsTypFürZuKurzeFolgenAn(Dictionary<Teilstrecke, Länge> maxSteigleitungsFolgenLänge)
        {
            foreach (var entry in maxSteigleitungsFolgenLänge)
            {
                // The comparison is strict, so a sequence of exactly 3 m stays riser.
                if (entry.Value < MindestSteigleitungsFolgenLänge)
                {
                    entry.Key.Merkmale.TeilstreckenTypAusZeichnung = StockwerksLeitungsTyp;
                }
            }
        }

        internal void ErkenneVerteilungsLeitungen(IEnumerable<ITeilstreckenKette> teilstreckenketten)
        {
            foreach (var detailFw in teilstreckenketten)
            {
                var verteilungsLeitungErkannt = false;
                var teilstreckenInReihenfolge = detailFw.Teilstrecken.ToArray();
                var anzahlTeilstreckenInReihenfolge = teilstreckenInReihenfolge.Length;
                var indexTeilstrecke = anzahlTeilstreckenInReihenfolge - 1;
                // Chains are walked backwards from their end. A riser sets the flag, and the floor
                // pipes directly before it become distribution pipes until any other type resets
                // the flag.
                while (indexTeilstrecke >= 0)
                {
                    var teilstrecke = teilstreckenInReihenfolge[indexTeilstrecke];

#pragma warning disable CA1508 // Avoid dead conditional code
                    // This only applies to the last section of the chain. A cold-water section fed
                    // from drinking water, or a refill section fed from cold drinking water, marks
                    // the start of distribution when that feeding section has the type
                    // Trinkwasser. The last section itself is then converted if it is a floor
                    // pipe.
                    if (indexTeilstrecke == anzahlTeilstreckenInReihenfolge - 1
                        && (teilstrecke.Medium == Medium.Kaltwasser || teilstrecke.Medium == Medium.Nachspeisung))
                    {
                        var eingehendesMedium = teilstrecke.Medium == Medium.Kaltwasser ? Medium.Trinkwasser : Medium.TrinkwasserKalt;
                        var vorgängerTeilstrecke = teilstrecke.AuslegungsFall.EingehendeTeilstrecken
                            .FirstOrDefault(ts => ts.Medium == eingehendesMedium);
#pragma warning restore CA1508 // Avoid dead conditional code
                        // If there is no feeding section with the expected medium, the flag stays
                        // unchanged.
                        if (vorgängerTeilstrecke != null && vorgängerTeilstrecke.Merkmale.TeilstreckenTypAusZeichnung?.IsTrinkwasser() == true)
                        {
                            verteilungsLeitungErkannt = true;
                        }
                    }
                    if (teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == SteigOderFallLeitungsTyp)
                    {
                        verteilungsLeitungErkannt = true;
                    }
                    else if (teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == StockwerksLeitungsTyp
                        && verteilungsLeitungErkannt
                        && IsValidTeilstreckenTyp(VerteilungsLeitungsTyp, teilstrecke))
                    {
                        // The flag stays set, so further preceding floor pipes are converted too.
                        teilstrecke.Merkmale.TeilstreckenTypAusZeichnung = VerteilungsLeitungsTyp;
                    }
                    else
                    {
                        // A floor pipe whose medium does not allow the distribution type also
                        // lands here and ends the run.
                        verteilungsLeitungErkannt = false;
                    }
                    --indexTeilstrecke;
                }
            }
        }

        /// <summary>
        /// Diese Methode bekommt die gesamte Liste der Teilstreckenketten übergeben und kann für jede leitungstypspezifische Arten der Erkennung implementieren.
        /// </summary>
        /// <param name="teilstreckenKettenArray">Teilstreckenketten auf denene die Teilstreckenerkennung (Setzung der Teilstreckentypen) arbeiten soll.</param>
        /// <param name="alleTeilstrecken">Komplette Liste aus Teilstreckenketten, ohne doppelte Teilstrecken</param>
        public virtual void ErkenneSonstigeLeitungsTypen(ITeilstreckenKette[] teilstreckenKettenArray, Teilstrecke[] alleTeilstrecken)
        {
        }
    }
}
