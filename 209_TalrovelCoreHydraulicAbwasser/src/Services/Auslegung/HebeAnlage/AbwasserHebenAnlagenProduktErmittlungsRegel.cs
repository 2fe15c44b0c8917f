/*
 * Sizes wastewater lifting stations, their pressure pipes and their vent pipes, using a pump
 * selection base class that calls back into the overrides here. DimensioniereAbwasserHebeAnlagen
 * finds the pressure-pipe chains and marks their segments as pressurised. It then sizes each
 * chain's station in turn and sizes the vent pipes last. For each station, the static lift height
 * and target flow are set and the product sequence is filtered by wastewater type. The base
 * selection then calls SetzeProduktUndErmittleAdapter and StellePumpeEin, which resize the
 * pressure pipe and refresh the losses that depend on pipe diameter. Those overrides read the
 * fields _verfügbareAbwasserRohre and _druckleitungsTeilstrecken, so they work only while a chain
 * is being sized.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Nennweitenbestimmung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.TeilstreckenTypKetten;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using DitaText = Talrovel.Common.Exceptions.DitaText;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.HebeAnlage
{
    public class AbwasserHebenAnlagenProduktErmittlungsRegel : PumpenProduktErmittlungsRegel
    {
        /// <summary>
        /// Fallback connection diameter used when no product supplies one: a lift height of zero or
        /// less, no product sequence, no fecal product, a product set to null, or a vent connection
        /// missing on the product.
        /// </summary>
        private const int DefaultNennweiteWennKeinProduktVerfügbar = 50;

        /// <summary>
        /// Kept for the product sequence provider and the technical data repository used when
        /// candidates are looked up.
        /// </summary>
        private readonly IProductData _productData;

        // diese Variablen werden gesetzt, damit die Rohrreibungsdruckverluste / Druckverluste der Formstücke der Abwasserhebeanlage ohne Parameter berechnet werden können
        // Teilstrecken, die jetzt für die Druckleitung als AbwasserTeilstrecken ermittelt worden sind
        private IDictionary<Teilstrecke, IRohr[]> _verfügbareAbwasserRohre;
        /// <summary>
        /// Overwritten at the start of each station's sizing, so the overrides always act on the
        /// chain currently being sized.
        /// </summary>
        private AbwasserTeilstrecke[] _druckleitungsTeilstrecken;

        public AbwasserHebenAnlagenProduktErmittlungsRegel(IProductData productData, PumpenProduktKostenErmittlungsRegel pumpenProduktKostenErmittlungsRegel,
            IBauteilAdapterErmittlungsRegel bauteilAdapterErmittlungsRegel, IMessageCollection messageCollection)
            : base(productData, pumpenProduktKostenErmittlungsRegel, bauteilAdapterErmittlungsRegel, messageCollection)
        {
            _productData = productData;
            // Switches off the base-class flag of that name for every pump selection done through
            // this rule.
            BerücksichtigeDrittelRegelBeiPumpenAuslegung = false;
        }

        /// <summary>
        /// Dimensioniert die in den <paramref name="abwasserFließwege"/> enthaltenen Abwasserhebeanlagen
        /// und die Lüftungsleitungen. 
        /// </summary>
        public void DimensioniereAbwasserHebeAnlagen(IEnumerable<IAbwasserFließweg> abwasserFließwege,
            IDictionary<Teilstrecke, IRohr[]> verfügbareAbwasserRohre, IDictionary<Teilstrecke, IRohr[]> verfügbareLüftungsRohre,
            Core.Hydraulic.Contracts.RohrFolgen.IRohrfolgeErmittler rohrfolgeErmittler)
        {
            // Stored before any chain is sized because the overrides called from the base class
            // read the field rather than a parameter.
            _verfügbareAbwasserRohre = verfügbareAbwasserRohre;
            // Materialised once because the paths are enumerated twice, first for the pressure
            // chains and then for the vent segments.
            var fließwege = abwasserFließwege as IAbwasserFließweg[] ?? abwasserFließwege.ToArray();

            // gemischte faecalien Hebeanlagen suchen, ausgehend von der ersten Hebeanlage über die ausgehenden Teilstrecken von allen Hebeanlagen. Es kann auch mehrere ketten von Hebeanlagen nach einander geben.
            TeilstreckenTypKette[] hebeAnlagenKetten = AbwasserHebeAnlagenCalculator.ErmittleDruckleitungsKetten(fließwege);

            // Every segment of every chain is marked pressurised before the first station is
            // sized.
            foreach (var druckleitungsTeilstrecke in hebeAnlagenKetten.SelectMany(d => d.Teilstrecken))
            {
                druckleitungsTeilstrecke.IstDruckbehaftet = true;
            }

            // Collected across all chains so the limited-use information message is added at most
            // once, however many small stations occur.
            var istKleinHebeAnlageBenutzt = false;
            foreach (var hebeAnlagenDruckleitungsTeilstrecken in hebeAnlagenKetten)
            {
                // Chains are handled strictly one after another, because each call replaces the
                // shared segment field the overrides depend on.
                DimensioniereAbwasserHebeAnlage(hebeAnlagenDruckleitungsTeilstrecken.Teilstrecken.ToArray(),
                    rohrfolgeErmittler, out bool kleinHebeAnlage);

                if (kleinHebeAnlage)
                {
                    istKleinHebeAnlageBenutzt = true;
                }
            }

            if (istKleinHebeAnlageBenutzt)
            {
                MessageCollection.Add(DitaText.AW_HebeanlageBegrenzteVerwendung(), MessageLevel.Information);
            }

            // Lüftungsleitungen von Hebeanlagen dimensionieren
            DimensioniereLüftungsleitungen(fließwege, verfügbareLüftungsRohre);
        }

        /// <summary>
        /// Dimensioniert die in den <paramref name="druckleitungsTeilstrecken"/> enthaltene Abwasserhebeanlage
        /// und ihre Druckleitung. 
        /// </summary>
        private void DimensioniereAbwasserHebeAnlage(AbwasserTeilstrecke[] druckleitungsTeilstrecken, 
            Core.Hydraulic.Contracts.RohrFolgen.IRohrfolgeErmittler rohrfolgeErmittler, out bool kleinHebeAnlage)
        {
            // Must be set first, before any base-class call can reach the overrides that read it.
            _druckleitungsTeilstrecken = druckleitungsTeilstrecken;
            // Single requires exactly one lifting station on the first pressure segment; zero or
            // several throw.
            var hebeAnlage = druckleitungsTeilstrecken.First().Bauteile.OfType<AbwasserHebeAnlageBase>().Single();
            kleinHebeAnlage = hebeAnlage is AbwasserKleinHebeAnlage;

            // Clears results from an earlier run. With IstFörderstrom null, the velocity
            // calculation falls back to SollFörderstrom until a pump level is set.
            hebeAnlage.IstFörderstrom = null;
            hebeAnlage.MinimalerFörderVolumenstrom = null;
            hebeAnlage.MaximalerFörderVolumenstrom = null;

            var statischeFörderHöhe = ErmittleStatischeFörderHöhe(druckleitungsTeilstrecken);
            // The static height becomes a pressure loss that later serves as the zero-flow
            // pressure of the system curve and as the threshold in the no-pump warning.
            hebeAnlage.GeodätischerDruckVerlust = DruckVerlust.FromHeight(statischeFörderHöhe);

            // The incoming segment carrying collected wastewater supplies the design data.
            // SingleOrDefault throws if more than one such segment exists, and returns null if
            // there is none.
            var druckleitungsTeilstreckeAfterAdapter = druckleitungsTeilstrecken.First().AuslegungsFall.EingehendeTeilstrecken
                .SingleOrDefault(ts => ts.Medium.IstAbwasserSammelMedium());

            if (druckleitungsTeilstreckeAfterAdapter == null)
            {
                throw new InvalidTeilstreckenException(druckleitungsTeilstrecken.First(),
                    DitaText.AW_DruckrohrLeitungOhneEingehendeTS());
            }

            // The design data of that incoming segment supply both Qtot and the WC count used
            // below.
            var auslegungsfall = druckleitungsTeilstreckeAfterAdapter.AuslegungsFall.GetAbwasserDaten();
            
            // Fördervolumenstrom, sprich den Qtot am Ausgang der Pumpe
            hebeAnlage.SollFörderstrom = auslegungsfall.GesamtAbwasserAbflussQtot;

            // A height of zero or less cannot be pumped against. An error is reported, the
            // pressure pipe gets the fallback diameter, and no product is chosen.
            if (statischeFörderHöhe <= Länge.Zero)
            {
                MessageCollection.Add(new InvalidBauteilExceptionWithoutDeleteQuickFix(hebeAnlage, DitaText.AW_HebeanlageDruckleitungFehlerhaft()), MessageLevel.Error);

                DimensioniereDruckleitung(hebeAnlage, _druckleitungsTeilstrecken, DefaultNennweiteWennKeinProduktVerfügbar, _verfügbareAbwasserRohre);
                return;
            }

            // Without a product sequence, the pressure pipe is sized with the fallback diameter
            // and no message is added.
            var hebeAnlageProduktFolge = hebeAnlage.TryGetProduktfolge(_productData.ProduktfolgeProvider);
            if (hebeAnlageProduktFolge == null)
            {
                DimensioniereDruckleitung(hebeAnlage, _druckleitungsTeilstrecken, DefaultNennweiteWennKeinProduktVerfügbar, _verfügbareAbwasserRohre);
                return;
            }

            // Prüfen, ob Fäkalienhebeanlage eingesetzt werden muss
            var wastewaterTypeDerEingehendenAbwasserTeilstrecke = auslegungsfall.AnzahlWCs > 0 ? WastewaterType.Faekalwasser : WastewaterType.Grauwasser;

            // Lazy query that fetches the product data again on every enumeration. Grey water
            // accepts every product, while fecal water keeps only fecal products. For example,
            // AnzahlWCs = 2 gives Faekalwasser, so a grey-water station in the sequence is
            // dropped.
            var produkte = hebeAnlageProduktFolge.Produkte.ToArray()
                .Select(produktLink => new
                {
                    produktLink,
                    liftingStation = hebeAnlage.GetProdukt<ILiftingStation>(_productData.TechnischeDatenRepository, produktLink)
                })
                .Where(a => wastewaterTypeDerEingehendenAbwasserTeilstrecke == WastewaterType.Grauwasser || a.liftingStation.WastewaterType == WastewaterType.Faekalwasser)
                .Select(a => a.liftingStation);

            // Bei Fäkalienhebeanlage muss ein Produkt des Typs Faekalwasser verwendet werden.
            ILiftingStation produkt = null;
            // A fixed sequence must resolve to exactly one product; Single throws otherwise.
            if (hebeAnlageProduktFolge.IsFestgelegt)
            {
                produkt = hebeAnlageProduktFolge.Produkte
                    .Select(produktLink => hebeAnlage.GetProdukt<ILiftingStation>(_productData.TechnischeDatenRepository, produktLink)).Single();
            }

            if (wastewaterTypeDerEingehendenAbwasserTeilstrecke == WastewaterType.Faekalwasser)
            {
                // A fixed non-fecal product with WCs upstream draws a warning. The product is then
                // set to null, which sizes the pipe at the fallback diameter and passes null on to
                // the base class.
                if (produkt != null && produkt.WastewaterType != WastewaterType.Faekalwasser)
                {
                    MessageCollection.Add(new InvalidBauteilExceptionWithoutDeleteQuickFix(hebeAnlage, DitaText.AW_FaekalienHebeanlage()), MessageLevel.Warning);

                    SetzeProduktUndErmittleAdapter(hebeAnlage.PumpenAusgang, null, druckleitungsTeilstrecken.First(),
                        rohrfolgeErmittler, () => new BetriebsPunkt(hebeAnlage.SollFörderstrom.Value, hebeAnlage.GesamtDruckVerlustDruckleitung ?? DruckVerlust.Zero), Wasser.Fluid);
                    return;
                }

                // With nothing fixed and no fecal candidate left, an error is reported and only
                // the pipe is sized.
                if (produkt == null && !produkte.Any())
                {
                    MessageCollection.Add(new InvalidBauteilExceptionWithoutDeleteQuickFix(hebeAnlage, DitaText.AW_KeineFaekalienHebeanlageInProduktfolge()),
                        MessageLevel.Error);


                    DimensioniereDruckleitung(hebeAnlage, _druckleitungsTeilstrecken, DefaultNennweiteWennKeinProduktVerfügbar, _verfügbareAbwasserRohre);
                    return;
                }
            }

            // Produkt gemäß Vorgabe aus der Produktfolge einsetzen und Adapter am Ausgang ergänzen
            SetzeAmBestenPassendesProdukt(hebeAnlage.PumpenAusgang, produkte, druckleitungsTeilstrecken.First(),
                rohrfolgeErmittler, () => new BetriebsPunkt(hebeAnlage.SollFörderstrom.Value, hebeAnlage.GesamtDruckVerlustDruckleitung ?? DruckVerlust.Zero), Wasser.Fluid, () => produkt);
        }

        /// <summary>
        /// Called when no pump fits. It separates a station that cannot reach the static height
        /// from one that can but is too small for the requested point.
        /// </summary>
        protected override void CreateWarnungWennKeinePassendePumpeGefunden(Pumpe pumpe, Func<BetriebsPunkt> getSollBetriebsPunkt)
        {
            // The pump is assumed to be the outlet of a lifting station; the cast throws
            // otherwise.
            AbwasserHebeAnlageBase hebeAnlage = (AbwasserHebeAnlageBase)((RohrnetzBauteil)pumpe).HauptBauteil;
            BetriebsPunkt betriebsPunkt = getSollBetriebsPunkt();
            var kleinerDruckIstAngenommen = false;
            if (hebeAnlage.PumpenAusgang.Merkmale.EingestelltesPumpenProdukt.PhysicalPump == null)
            {
                kleinerDruckIstAngenommen = true;
            }
            else
            {
                var maxLevel = hebeAnlage.PumpenAusgang.Merkmale.EingestelltesPumpenProdukt.CurrentLevel;
                // The pressure at the level's maximum flow, converted from l/h, is compared with
                // the static height. For example, 300 hPa delivered against 400 hPa of static
                // height means the station cannot lift, so the error branch is taken.
                if (maxLevel.GetDruckVerlust(Volumenstrom.FromLtrProH(maxLevel.MaxVolumenstrom))
                    < hebeAnlage.GeodätischerDruckVerlust.Value)
                {
                    kleinerDruckIstAngenommen = true;
                }
            }

            if (kleinerDruckIstAngenommen)
            {
                // Reports the target flow in l/s with two decimals and the pressure in hPa without
                // decimals. The component may not be deleted from this message.
                MessageCollection.Add(new InvalidBauteilException(pumpe,
                    DitaText.EsKonnteKeinePassendePumpeErmitteltWerden(string.Format("{0:LS2} l/s", betriebsPunkt.Volumenstrom), betriebsPunkt.DruckVerlust.InHPa.ToString("F0")))
                    {
                        CanDeleteBauteil = false
                    },
                    MessageLevel.Error);
            }
            else
            {
                MessageCollection.Add(new InvalidBauteilExceptionWithoutDeleteQuickFix(hebeAnlage, DitaText.AW_HebeanlageZuKlein(hebeAnlage.DisplayName)), MessageLevel.Information);
            }
        }

        /// <summary>
        /// Ermittelt die statische Förderhöhe, je nach Teilstrekenart von unten oder von oben.
        /// </summary>
        public virtual Länge ErmittleStatischeFörderHöhe(IEnumerable<Teilstrecke> druckleitungsTeilstrecken)
        {
            // Virtual so a derived rule can replace how the lift height is found.
            return AbwasserHebeAnlagenCalculator.ErmittleStatischeFörderHöhe(druckleitungsTeilstrecken);
        }

        protected override void SetzeProduktUndErmittleAdapter(Pumpe pumpe, IPumpBase produkt,
            Teilstrecke teilstrecke, Core.Hydraulic.Contracts.RohrFolgen.IRohrfolgeErmittler rohrfolgeErmittler, Func<BetriebsPunkt> getSollBetriebsPunkt, IFluid fluid)
        {
            // The product may be null, as in the fecal mismatch branch; then the fallback diameter
            // applies.
            var levelPumpe = (ILiftingStation)produkt;

            var hebeAnlage = (AbwasserHebeAnlageBase)((RohrnetzBauteil)pumpe).HauptBauteil;

            ((RohrnetzBauteil)hebeAnlage).SetProdukt(levelPumpe);

            // ebensolang als bei Flachdachabläufen hier auch den minimalen Verbindungsdurchmesser zu verwenden, da ansonsten ein Fehler bei der Zuordnung
            // der Adapter entsteht, weil der Adapter nicht gefunden wird.
            var nennweite = levelPumpe != null ? Convert.ToInt32(levelPumpe.AnschlussDruckleitung.MinimalerVerbindungsdurchmesserInMillimeter) : DefaultNennweiteWennKeinProduktVerfügbar;

            // The pipe is resized for each product before the base call, so the base's loss and
            // adapter calculations see pipes that match this product's connection.
            DimensioniereDruckleitung(hebeAnlage, _druckleitungsTeilstrecken, nennweite, _verfügbareAbwasserRohre);

            // Runs after the pipe is resized, because the base relies on the current pipes of the
            // segment.
            base.SetzeProduktUndErmittleAdapter(pumpe, produkt, teilstrecke, rohrfolgeErmittler, getSollBetriebsPunkt, fluid);
        }

        /// <summary>
        /// Setzt den optimalen Pumplevel
        /// </summary>
        public override void StellePumpeEin(Pumpe pumpe, IPumpLevel günstigstePumpeLevel, bool istGeregeltePumpe)
        {
            // Runs first so the chosen pump product is in place before its flow is read.
            base.StellePumpeEin(pumpe, günstigstePumpeLevel, istGeregeltePumpe);
            var hebeAnlage = (AbwasserHebeAnlageBase)((RohrnetzBauteil)pumpe).HauptBauteil;
            // From here on, velocities and flow limits use the delivered flow instead of the
            // target flow.
            hebeAnlage.IstFörderstrom = Volumenstrom.FromLtrProH(pumpe.Merkmale.EingestelltesPumpenProdukt.VolumenstromInLiterProH);
            UpdateNennweitenAbhängigeDruckverluste(hebeAnlage, _druckleitungsTeilstrecken);
        }


        /// <summary>
        /// Dimensionieren der Druckleitungs-Teilstrecken
        /// </summary>
        private void DimensioniereDruckleitung(AbwasserHebeAnlageBase hebeAnlage, AbwasserTeilstrecke[] druckleitungsTeilstrecken,
            int anschlussNennweite, IDictionary<Teilstrecke, IRohr[]> verfügbareAbwasserRohre)
        {
            // Pipes are cleared so that the sizing for the current connection diameter starts
            // fresh instead of keeping pipes from an earlier candidate.
            foreach (var druckleitungsTeilstrecke in druckleitungsTeilstrecken)
            {
                druckleitungsTeilstrecke.Rohr = null;
            }

            // Each segment gets at least the connection diameter, chosen from its available pipes;
            // the text names the reason for that minimum.
            DimensionierungsUtils.DimensioniereTeilstreckenInMindestNennweite(druckleitungsTeilstrecken,
                anschlussNennweite, "Anschlussnennweite der Abwasserhebeanlage", verfügbareAbwasserRohre);

            // Passes the shared field, which in every call here is the same array as the
            // parameter.
            UpdateNennweitenAbhängigeDruckverluste(hebeAnlage, _druckleitungsTeilstrecken);
        }

        /// <summary>
        /// Aktualisiert alle Druckverluste in der Hebeanlage, die von der Nennweite der Teilstrecken abhängig sind. Für die Berechnung wird auf die Nennweiten der Teilstrecken
        /// zurückgegriffen.
        /// </summary>
        private void UpdateNennweitenAbhängigeDruckverluste(AbwasserHebeAnlageBase hebeAnlage, AbwasserTeilstrecke[] druckleitungsTeilstrecken)
        {
            // Fitting and friction losses are recomputed from the pipes now on the segments.
            hebeAnlage.FormstückeDruckVerlust = AbwasserHebeAnlagenCalculator.ErmittleDruckverlustAllerFormStücke(druckleitungsTeilstrecken);
            hebeAnlage.RohrreibungsDruckVerlust = AbwasserHebeAnlagenCalculator.ErmittleRohrleitungsDruckverlust(druckleitungsTeilstrecken);

            // (Beim ersten Aufruf ist der Förderstrom null, deshalb dort von sollFörderstrom ausgehen.)
            hebeAnlage.MinimalerFörderVolumenstrom = null;
            // Both limits are reset so they derive only from the current pipes.
            hebeAnlage.MaximalerFörderVolumenstrom = null;

            foreach (var ts in druckleitungsTeilstrecken)
            {
                // The actual flow is used once a pump is set, and the target flow before that;
                // SollFörderstrom must be set by then.
                Volumenstrom referenzMengeFürGeschwindigkeitsBerechnung = hebeAnlage.IstFörderstrom ?? hebeAnlage.SollFörderstrom!.Value;
                var geschwindigkeit = referenzMengeFürGeschwindigkeitsBerechnung.GetStrömungsGeschwindigkeit(ts.Rohr.Innendurchmesser.Querschnitt);
                ts.GetAbwasserDaten().EffektiveStrömungsGeschwindigkeit = geschwindigkeit;

                // The lower limit becomes the largest minimum flow over all segments and the upper
                // limit the smallest maximum, giving their common window. For example, minima of
                // 1.0 and 1.5 l/s give 1.5 l/s, and maxima of 4 and 3 l/s give 3 l/s.
                var minMengeFürDiesesRohr = AbwasserHebeAnlageBase.MinimaleStrömungsGeschwindigkeitDruckrohr.GetVolumenstrom(ts.Rohr.Innendurchmesser);
                if (!hebeAnlage.MinimalerFörderVolumenstrom.HasValue)
                    hebeAnlage.MinimalerFörderVolumenstrom = minMengeFürDiesesRohr;
                else if (minMengeFürDiesesRohr > hebeAnlage.MinimalerFörderVolumenstrom)
                    hebeAnlage.MinimalerFörderVolumenstrom = minMengeFürDiesesRohr;

                var maxMengeFürDiesesRohr = AbwasserHebeAnlageBase.MaximaleStrömungsGeschwindigkeitDruckrohr.GetVolumenstrom(ts.Rohr.Innendurchmesser);
                if (!hebeAnlage.MaximalerFörderVolumenstrom.HasValue)
                    hebeAnlage.MaximalerFörderVolumenstrom = maxMengeFürDiesesRohr;
                else if (maxMengeFürDiesesRohr < hebeAnlage.MaximalerFörderVolumenstrom)
                    hebeAnlage.MaximalerFörderVolumenstrom = maxMengeFürDiesesRohr;
            }
        }

        /// <summary>
        /// The adapter loss comes from the summed zeta values of all reducers in the segment's
        /// design flow direction, converted to a loss on that wastewater segment.
        /// </summary>
        protected override DruckVerlust GetDruckverlustDurchPumpenAdapter(IEnumerable<Reduzierstück> adapter, Teilstrecke teilstrecke, Volumenstrom volumenstrom, IFluid fluid)
        {
            return AbwasserHebeAnlagenCalculator.GetDruckverlustFromZetaWert(adapter.Sum(a => AbwasserHebeAnlagenCalculator.GetZetaWertVonReduzierStück(a, teilstrecke.AuslegungsFließrichtung)),
                (AbwasserTeilstrecke)teilstrecke);
        }


        public override RohrNetzKennlinie CreateRohrnetzKennlinie(Pumpe pumpe, BetriebsPunkt sollBetriebspunktPumpe)
        {
            AbwasserHebeAnlageBase hebeAnlage = (AbwasserHebeAnlageBase)((RohrnetzBauteil)pumpe).HauptBauteil;
            // The system curve starts at the static-height pressure at zero flow and runs through
            // the target operating point.
            return new RohrNetzKennlinie(sollBetriebspunktPumpe, Druck.Zero + hebeAnlage.GeodätischerDruckVerlust!.Value);
        }

        /// <summary>
        /// Must run after all stations are sized, because the vent diameter comes from the product
        /// set on the station.
        /// </summary>
        private void DimensioniereLüftungsleitungen(IEnumerable<IAbwasserFließweg> abwasserFließwege, IDictionary<Teilstrecke, IRohr[]> verfügbareLüftungsRohre)
        {
            // Lüftungsleitungen von Hebeanlagen dimensionieren. Für diese muss die Pumpe schon vorhanden sein
            foreach (var lüftungsTS in abwasserFließwege
                .SelectMany(fw => fw.Teilstrecken.Where(ts => ts.Medium == Medium.AbwasserAbluft && ts.Bauteile.OfType<AbwasserHebeAnlage>().Any()))
                .Distinct().ToArray())
            {
                // Only segments with the exhaust-air medium that hold an AbwasserHebeAnlage are
                // picked, with duplicates across paths removed by Distinct. Each such segment must
                // hold exactly one station.
                var faekalienHebeAnlage = lüftungsTS.Bauteile.OfType<AbwasserHebeAnlage>().Single();
                int nennweite = DefaultNennweiteWennKeinProduktVerfügbar;
                if (faekalienHebeAnlage.Produkt?.AnschlussLüftung != null)
                {
                    nennweite = Convert.ToInt32(faekalienHebeAnlage.Produkt.AnschlussLüftung.MinimalerVerbindungsdurchmesserInMillimeter);
                }

                // Each vent segment is sized on its own, at least at the product's vent connection
                // diameter or at the fallback.
                DimensionierungsUtils.DimensioniereTeilstreckenInMindestNennweite(new[] { lüftungsTS },
                    nennweite, "Anschlussnennweite der Abwasserhebeanlage", verfügbareLüftungsRohre);
            }
        }
    }
}
