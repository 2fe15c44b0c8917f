/*
 * Sizes membrane expansion vessels in heating circuits and picks a matching product for each one.
 * InitProduktErmittlung first stores the network volume minus the generator content. The selection
 * hook then works out the vessel's pre-pressure, end pressure, expansion volume and minimum
 * nominal volume, writes them onto the vessel, and filters and ranks the candidates against those
 * values. A flag set by ErmittleInitialeProdukte skips all sizing and takes the first candidate.
 * ErmittleMembranAusdehnungsGefäßAdapter is a separate pass that fits connection adapters between
 * each vessel and its last pipe section.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Material.TechnicalData;
using System.ComponentModel;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.DruckhalteEinrichtungen;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Products;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Core.Hydraulic.Services.Extensions;
using Talrovel.Core.Hydraulic.Shared;
using static Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen.Heizung;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Bauteile
{
    public class MembranAusdehnungsGefäßAuslegungsRegel : HeizungsTerminierungsBauteileAuslegungsRegel
    {
        /// <summary>
        /// Called once per vessel found at the end of a flow path, to fit the adapter between the
        /// vessel and its last pipe section.
        /// </summary>
        private readonly IBauteilAdapterErmittlungsRegel _bauteilAdapterErmittlungsRegel;
        /// <summary>
        /// True only while ErmittleInitialeProdukte runs. It makes product selection take the first
        /// candidate and makes SetProdukt skip the pressure checks.
        /// </summary>
        private bool _ermittleInitialeProdukte;

        /// <summary>
        /// Set by InitProduktErmittlung. For the NurRohrnetz and Standard vessel types it is read
        /// with .Value, so it must be set before those vessels are sized.
        /// </summary>
        internal Volumen? VerteilsystemVolumenOhneErzeuger { get; set; }

        public MembranAusdehnungsGefäßAuslegungsRegel(
            IProductData productData,
            IMessageCollection messageCollection,
            IBauteilAdapterErmittlungsRegel bauteilAdapterErmittlungsRegel,
            HeizungsSicherheitsVentilAuslegungsRegel heizungsSicherheitsVentilAuslegungsRegel) : base(productData, heizungsSicherheitsVentilAuslegungsRegel, messageCollection)
        {
            _bauteilAdapterErmittlungsRegel = bauteilAdapterErmittlungsRegel;
        }

        /// <summary>
        /// Runs the normal product search with sizing turned off, so each vessel simply gets the
        /// first product offered.
        /// </summary>
        public void ErmittleInitialeProdukte(IHeizungsAuslegungsErgebnis auslegungsErgebnis)
        {
            // The finally block clears the flag even when the search throws, so later searches
            // still do the full sizing.
            try
            {
                _ermittleInitialeProdukte = true;
                ErmittleProdukte(auslegungsErgebnis);
            }
            finally
            {
                _ermittleInitialeProdukte = false;
            }
        }

        /// <summary>
        /// Example: the sections hold 200 L and the generators 30 L, so 170 L is stored. If the
        /// generators hold as much as or more than the sections, zero is stored, so the value is
        /// never negative.
        /// </summary>
        protected override void InitProduktErmittlung(IThermischesVerteilsystem verteilsystem)
        {
            var anlagenInhalt = AnlagenVolumenBerechnungsRegel.GetInhalt(verteilsystem.AlleTeilstrecken);
            var erzeugerInhalt = verteilsystem.ThermischeErzeuger.Sum(GetInhalt);

            if (anlagenInhalt > erzeugerInhalt)
                VerteilsystemVolumenOhneErzeuger = anlagenInhalt - erzeugerInhalt;
            else
                VerteilsystemVolumenOhneErzeuger = Volumen.Zero;
        }

        /// <summary>
        /// Only generators of type ThermischerErzeuger have a stated content. Any other
        /// implementation counts as zero litres.
        /// </summary>
        private static Volumen GetInhalt(IThermischerErzeugerMitZirkulation erzeuger)
        {
            return (erzeuger as ThermischerErzeuger)?.BauteilInhalt ?? Volumen.Zero;
        }

        protected override bool IstZuDimensionierendesBauteil(IBauteilMitProdukt rohrnetzBauteil)
        {
            return rohrnetzBauteil is HeizungsMembranAusdehnungsGefäß;
        }

        protected override IEnumerable<IProdukt> GetProdukte(IBauteilMitDatanormLink bauteil, Produktfolgen.Contracts.Produktfolge produktfolge)
        {
            return ((IRohrnetzBauteil)bauteil).GetProdukte<IMembranAusdehnungsGefäß>(ProductData.TechnischeDatenRepository, produktfolge);
        }

        /// <summary>
        /// In the initial pass a null candidate list gives null, while an empty list makes First()
        /// throw.
        /// </summary>
        protected override IProdukt TryWähleAmBestenPassendesProdukt(IBauteilMitProdukt bauteilMitProdukt, IEnumerable<IProdukt> verfügbareProdukte, IThermischeZirkulationsAnlage zirkulationsAnlage)
        {
            if (_ermittleInitialeProdukte)
                return verfügbareProdukte?.First();

            var mag = (HeizungsMembranAusdehnungsGefäß)bauteilMitProdukt;

            // This step writes the requirements onto the vessel before any null check on the
            // candidates, so the vessel holds the computed pressures and volumes even when no
            // product can be chosen.
            if (!TryBestimmeMembranAusdehnungsGefäßAnforderungen(mag, zirkulationsAnlage))
                return null;

            if (verfügbareProdukte == null)
                return null;

            // Every candidate is cast to a vessel type, so a candidate of another product type
            // makes the cast throw.
            var magsMitAusreichendVolumen = verfügbareProdukte.Cast<IMembranAusdehnungsGefäß>().ToArray();

            return WähleMembranAusdehnungsGefäßVonZirkulationsAnlage(mag, magsMitAusreichendVolumen);
        }

        /// <summary>
        /// Uses the response pressure of the first safety valve found at the end of a flow path. If
        /// there is no valve, or the valve has no product, 6 bar is assumed.
        /// </summary>
        private bool TryBestimmeMembranAusdehnungsGefäßAnforderungen(HeizungsMembranAusdehnungsGefäß mag, IThermischeZirkulationsAnlage zirkulationsAnlage)
        {
            var delta_pV = Druck.FromBar(0.5);
            var standardSicherheitsVentilAnsprechDruck = Druck.FromBar(6.0);

            var endBauteil = zirkulationsAnlage.EndständigeFließwege.FirstOrDefault(fw => fw.GetEndbauteil() is HeizungsSicherheitsVentil)?.GetEndbauteil();
            var sicherheitsVentil = (HeizungsSicherheitsVentil)endBauteil;

            var sicherheitsVentilAnsprechDruck = sicherheitsVentil?.Produkt != null
                ? sicherheitsVentil.GetAnzusetzendenAnsprechDruck(sicherheitsVentil.Produkt)
                : standardSicherheitsVentilAnsprechDruck;

            BestimmeMembranAusdehnungsGefäßAnforderungen(mag, zirkulationsAnlage, sicherheitsVentilAnsprechDruck);

            // pMin = p0 + delta_pV  muss pMin < pE sein, sonst können wir überhaupt kein MAG dimensionieren!
            var pMin = mag.VorDruck.Value + delta_pV;
            if (pMin > mag.EndDruck)
            {
                MessageCollection.Add(new InvalidBauteilExceptionWithoutDeleteQuickFix(mag,
                    DitaTextFactory.DifferenzMagVordruckZuEndDruckZuKlein(mag.VorDruck?.GetGlobalDisplayStringInBar(), delta_pV.GetGlobalDisplayStringInBar(), mag.EndDruck?.GetGlobalDisplayStringInBar())),
                    MessageLevel.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Derives every vessel requirement from the circuit and the valve pressure. The stored
        /// values all come from this one calculation.
        /// </summary>
        internal void BestimmeMembranAusdehnungsGefäßAnforderungen(
            HeizungsMembranAusdehnungsGefäß mag,
            IThermischeZirkulationsAnlage zirkulationsAnlage, 
            Druck sicherheitsVentilAnsprechDruck)
        {
            var addOnDruckStandardP0 = Druck.FromBar(0.2); // in alten Quellcodes genutzt
            var addOnDruckStandardPMin = Druck.FromBar(0.5); // in alten Quellcodes genutzt
            var addOnDruckStandardPMax = Druck.FromBar(1.0); // in alten Quellcodes genutzt
            var addOnDruckPKleinerFuenf = Druck.FromBar(5.0); // in alten Quellcodes genutzt

            Volumen vAnlage;
            // The vessel type decides which water volume the vessel must cover: the network
            // without generators, the generator alone, or both together.
            switch (mag.MagTyp)
            {
                case MagTyp.NurRohrnetz:
                    vAnlage = VerteilsystemVolumenOhneErzeuger.Value;
                    break;
                case MagTyp.NurThermischerErzeuger:
                    vAnlage = GetInhalt(zirkulationsAnlage.ThermischerErzeuger);
                    break;
                case MagTyp.Standard:
                    vAnlage = VerteilsystemVolumenOhneErzeuger.Value + GetInhalt(zirkulationsAnlage.ThermischerErzeuger);
                    break;
                default:
                    throw new InvalidEnumArgumentException("MagTyp");
            }

            // The first section of the circuit supplies the flow temperature and the fluid for the
            // whole circuit.
            var teilstrecke = (Teilstrecke)zirkulationsAnlage.Teilstrecken.First();
            var vorlaufTemperaturTv = teilstrecke.FluidTemperatur.Value;
            var fluid = teilstrecke.AuslegungsFall.GetHeizungsDaten().Fluid;
            var prozenualeAusdehnung = BerechneProzentualeAusdehnung(zirkulationsAnlage.ThermischerErzeuger, vorlaufTemperaturTv, fluid);
            // The expansion volume is the chosen system volume times the expansion ratio, for
            // example 170 L × 0.03 = 5.1 L.
            var vAusdehnung = vAnlage * prozenualeAusdehnung.Value;
            var pVerdampfung = BerechneVerdampfungsDruck(zirkulationsAnlage.ThermischerErzeuger, vorlaufTemperaturTv, fluid);
            var pGeodätisch = BerechneDruckAusGeodätischerHöhe(zirkulationsAnlage, mag, fluid);
            if (pGeodätisch < Druck.Zero)
                pGeodätisch = Druck.Zero;

            // Pre-pressure is vapour pressure plus static head plus 0.2 bar, and it is never below
            // 1.0 bar. For example, 0 bar + 0.5 bar + 0.2 bar = 0.7 bar, which is raised to 1.0
            // bar.
            var pV = pVerdampfung + pGeodätisch + addOnDruckStandardP0;
            if (pV < addOnDruckStandardPMax)
                pV = addOnDruckStandardPMax;

            //l5-0620-2-0-4
            var pE = sicherheitsVentilAnsprechDruck <= addOnDruckPKleinerFuenf
                ? sicherheitsVentilAnsprechDruck - addOnDruckStandardPMin //zu 5bar sind 0.5bar dabei
                : sicherheitsVentilAnsprechDruck - sicherheitsVentilAnsprechDruck * 0.1; //zu mehr als 5bar sind generell 10% dabei

            mag.VorDruck = pV;
            mag.EndDruck = pE;
            mag.AusdehnungsVolumen = vAusdehnung;
            mag.VerdampfungsDruck = pVerdampfung;
            mag.StatischerDruck = pGeodätisch;
            mag.AnlagenVolumen = vAnlage;
            mag.SicherheitsVentilAnsprechDruck = sicherheitsVentilAnsprechDruck;


            Volumen? mindestNennVolumen = null;
            Volumen? wasservorlageVv = null;

            //l5-0620-2-0-5
            if (pV + addOnDruckStandardPMin <= pE) //l5-0620-2-0-5
            {
                Volumen wasservorlage;
                mindestNennVolumen = BerechneNennVolumenUndWasservorlage(pV, pE, vAnlage, vAusdehnung, out wasservorlage);
                wasservorlageVv = wasservorlage;
            }

            mag.MindestNennVolumen = mindestNennVolumen;
            mag.Wasservorlage = wasservorlageVv;
        }

        /// <summary>
        /// Berechnung vom Dokument "Berechnung_des_Mindestnennvolumens_2.pdf"
        /// </summary>
        internal Verhältnis BerechneProzentualeAusdehnung(IThermischerErzeugerMitZirkulation wärmeErzeuger, Temperatur vorlaufTemperaturTv, IFluid fluid)
        {
            // The upper temperature is the higher of the generator's controller maximum and the
            // flow temperature. The expansion is then measured from the fluid's lowest system
            // temperature up to that value.
            var wärmeErzeugerMaxAnlagentemperatur = wärmeErzeuger.MaximumTemperaturregler;

            if (vorlaufTemperaturTv > wärmeErzeugerMaxAnlagentemperatur)
                wärmeErzeugerMaxAnlagentemperatur = vorlaufTemperaturTv;

            var kalteFüllTemperatur = fluid.GetTiefsteSystemTemperatur();

            var prozenualeÄnderung = fluid.GetWärmeAusdehnung(kalteFüllTemperatur, wärmeErzeugerMaxAnlagentemperatur);

            return prozenualeÄnderung;
        }

        /// <summary>
        /// Berechnung vom Dokument "Berechnung_des_Mindestnennvolumens_2.pdf"
        /// </summary>
        internal Druck BerechneVerdampfungsDruck(IThermischerErzeugerMitZirkulation wärmeErzeuger, Temperatur vorlaufTemperaturTv, IFluid fluid)
        {
            // Only temperatures above 100 °C count. In that case the fluid's vapour pressure at
            // the higher of the safety limit and the flow temperature is used, minus 1 bar.
            // Otherwise the result is zero.
            var sicherheitstemperatur = wärmeErzeuger.SicherheitsTemperaturBegrenzung;

            if (vorlaufTemperaturTv > sicherheitstemperatur)
                sicherheitstemperatur = vorlaufTemperaturTv;

            return sicherheitstemperatur <= Temperatur.FromGradC(100.0)
                ? Druck.Zero
                : fluid.GetVerdampfungsDruck(sicherheitstemperatur) - Druck.FromBar(1.0);
        }

        /// <summary>
        /// Berechnung vom Dokument "Berechnung_des_Mindestnennvolumens_2.pdf"
        /// </summary>
        internal Volumen BerechneNennVolumenUndWasservorlage(
            Druck vordruckP0,
            Druck endDruckPe,
            Volumen anlageVolumenVa,
            Volumen ausdehnungsVolumenVe,
            out Volumen wasservorlageVv)
        {
            var stickstoffüberdruck = Druck.FromBar(1.0); //s.a. VDI 4709 - l5-0620-2-0-6
            var hilfsVolumen = Volumen.FromLtr(15.0);
            var minimumWasservorlage = Volumen.FromLtr(3.0);

            // Example: an end pressure of 2.5 bar and a pre-pressure of 1.0 bar give C = 3.5 / 1.5
            // ≈ 2.33.
            var korrekturFaktorC = (endDruckPe + stickstoffüberdruck) / (endDruckPe - vordruckP0);

            Volumen mindestNennVolumen;
            // The test is whether the expansion fits within what a 15 L auxiliary volume can take
            // at this C (here ≈ 3.43 L). Once C reaches 5, the left side is zero or negative, so
            // any positive expansion goes to the second branch.
            if (hilfsVolumen * (1 - 0.2 * korrekturFaktorC) / korrekturFaktorC >= ausdehnungsVolumenVe)
            {
                // die Ausdehnung des Fluids (Ve) kann in den Vorratsteil passen, dann wird nur das 'nötige' 
                //Ausdehnungsgefäß gewählt.
                mindestNennVolumen = ausdehnungsVolumenVe * korrekturFaktorC / (1 - 0.2 * korrekturFaktorC);
                wasservorlageVv = mindestNennVolumen * 0.2;

                if (wasservorlageVv < minimumWasservorlage)
                    wasservorlageVv = minimumWasservorlage;
            }
            else
            {
                // die Ausdehnung des Fluids (Ve) passt nicht in den Vorratsteil, dann soll der Vorratsteil von
                // der Anlage (Va) genommen werden und das Ausdehnungsgefäß wird größer gewählt.
                // Der 0.5% ist eine Größenordnung.
                wasservorlageVv = anlageVolumenVa * 0.005;

                if (wasservorlageVv < minimumWasservorlage)
                    wasservorlageVv = minimumWasservorlage;

                mindestNennVolumen = (ausdehnungsVolumenVe + wasservorlageVv) * korrekturFaktorC;
            }

            return mindestNennVolumen;
        }

        /// <summary>
        /// Height is taken from the vessel's first connection. A missing Z coordinate throws
        /// instead of guessing a height.
        /// </summary>
        private Druck BerechneDruckAusGeodätischerHöhe(IThermischeZirkulationsAnlage zirkulationsAnlage,
            HeizungsMembranAusdehnungsGefäß mag, IFluid fluid)
        {
            var magPosition = mag.Anschluss1.Node?.Position?.Z; 
            if (magPosition == null)
                throw new InvalidOperationException("MAG-Anschluss hat keine gültige Koordinate");
            
            var magZ = magPosition.Value;

            // The search starts at the vessel's own height, so the height difference is never
            // negative. A vessel above all other parts gives zero head.
            var hoechsterPunktZ = magZ;
            
            foreach (FluidTeilstrecke fluidUndThermischeTeilstrecke in zirkulationsAnlage.Teilstrecken)
            {
                var teilstrecke = (Teilstrecke)fluidUndThermischeTeilstrecke;
                foreach (var bauteil in teilstrecke.Einbauteile)
                {
                    var rnBauteil = (RohrnetzBauteil)bauteil;
                    foreach (var anschluss in rnBauteil.Anschlüsse)
                    {
                        // Connections without a position are skipped and do not affect the highest
                        // point.
                        var position = anschluss.TryGetAnschlussPosition();
                        if (position == null) continue;

                        var z = position.Value.Z;
                        if (z > hoechsterPunktZ) hoechsterPunktZ = z;
                    }
                }
            }

            var highestPointDistance = Länge.FromMeter(hoechsterPunktZ - magZ);
            var ausdehnungstemperatur = fluid.GetTiefsteSystemTemperatur(); 

            // Example: with the vessel at 0 m and the highest connection at 8 m, the fluid's
            // pressure for an 8 m column at its lowest system temperature is returned.
            var druckAusHöhe = fluid.GetDruckVerlustFromHeightDifference(highestPointDistance, ausdehnungstemperatur);
            
            return Druck.Zero + druckAusHöhe;
        }

        internal IProdukt WähleMembranAusdehnungsGefäßVonZirkulationsAnlage(
            HeizungsMembranAusdehnungsGefäß mag, IMembranAusdehnungsGefäß[] verfügbareProdukte)
        {
            // If no valve pressure is recorded, zero is used, which lets every candidate pass the
            // pressure filter.
            var sicherheitsVentilAnsprechDruck = mag.SicherheitsVentilAnsprechDruck ?? Druck.Zero;

            // Candidates need enough nominal volume and a maximum operating pressure of at least
            // the valve pressure. The ordering puts products that pass the pressure validation
            // first and keeps the list order within each group. The validation runs here without a
            // message collection, so ranking adds no messages.
            var mags = verfügbareProdukte
                .Where(p => p.NennInhalt >= mag.MindestNennVolumen && p.MaximalzulässigerBetriebsdruck >= sicherheitsVentilAnsprechDruck)
                .OrderByDescending(p => ValidiereDrücke(p, mag));

            var freigegebenerMag = mags.FirstOrDefault();
            DitaText hinweisText;
            // If nothing qualifies, the last candidate in the list is still chosen, and the reason
            // and a warning are recorded. An empty candidate list returns null without any rule
            // text.
            if (freigegebenerMag == null && verfügbareProdukte.Any())
            {
                freigegebenerMag = verfügbareProdukte.Last();
                //Der Übergabeparameter minNennVolumin erscheint dem Benutzer der kleinste erforderliche Nennvolumin des zu wählenden MAG
                mag.AngewandteAuslegungsRegeln = GetGrundUnzureichendesMagProdukt(
                    freigegebenerMag.NennInhalt.ToString(),
                    mag.MindestNennVolumen.ToString(),
                    freigegebenerMag.MaximalzulässigerBetriebsdruck.ToString(),
                    sicherheitsVentilAnsprechDruck.ToString());

                hinweisText = DitaTextFactory.UnzureichendesMagProdukt(
                    freigegebenerMag.NennInhalt.GetGlobalDisplayStringInLtr(),
                    mag.MindestNennVolumen?.GetGlobalDisplayStringInLtr(),
                    freigegebenerMag.MaximalzulässigerBetriebsdruck.GetGlobalDisplayStringInBar(),
                    sicherheitsVentilAnsprechDruck.GetGlobalDisplayStringInBar());

                MessageCollection.Add(
                    new InvalidBauteilExceptionWithoutDeleteQuickFix(mag, hinweisText)
                    , MessageLevel.Warning);

            }
            else if (freigegebenerMag != null)
                mag.AngewandteAuslegungsRegeln = GetGrundMagAuswahl(
                    freigegebenerMag.NennInhalt.ToString(), mag.MindestNennVolumen.ToString(),
                    freigegebenerMag.MaximalzulässigerBetriebsdruck.ToString(),
                    sicherheitsVentilAnsprechDruck.ToString());

             return freigegebenerMag;
        }

        /// <summary>
        /// For every circuit, each flow path that ends in a vessel hands that vessel and the path's
        /// last section to the adapter rule, using the pipe sequence determiner from the options.
        /// </summary>
        public void ErmittleMembranAusdehnungsGefäßAdapter(IHeizungsAuslegungsErgebnis auslegungsErgebnis,
            HeizungsDimensionierungsOptionen dimensionierungsOptionen, RohrOptions rohrOptions)
        {
            foreach (var zirkulationsAnlage in auslegungsErgebnis.ThermischeZirkulationsAnlagen)
            {
                var fließwege = zirkulationsAnlage
                    .EndständigeFließwege
                    .Where(fw => fw.GetEndbauteil() is HeizungsMembranAusdehnungsGefäß);

                foreach (var fließweg in fließwege)
                {
                    var mag = (HeizungsMembranAusdehnungsGefäß)fließweg.GetEndbauteil();
                    var lastTeilstrecke = (Teilstrecke)((IFluidFließweg)fließweg).Teilstrecken.Last();

                    _bauteilAdapterErmittlungsRegel.SetzeBauteilAnschlussAdapter(
                        rohrOptions.RohrfolgeErmittler, mag, lastTeilstrecke);
                }
            }
        }

        /// <summary>
        /// The pressure check runs after the product is stored, so a warning or error is added to
        /// the messages without undoing the assignment.
        /// </summary>
        protected override void SetProdukt(IBauteilMitProdukt bauteilMitProdukt, IProdukt produkt)
        {
            base.SetProdukt(bauteilMitProdukt, produkt);

            // Gibt einen Hinweis, falls die Fülldrücke des gewählten Produkts nicht zum MAG passen.
            if (!_ermittleInitialeProdukte && bauteilMitProdukt is HeizungsMembranAusdehnungsGefäß mag)
                ValidiereDrücke(produkt, mag, MessageCollection);
        }

        /// <summary>
        /// Returns true for products that are not expansion vessels, and when either fill pressure
        /// is unknown. A null message collection gives a silent check, which the ranking in
        /// WähleMembranAusdehnungsGefäßVonZirkulationsAnlage relies on.
        /// </summary>
        private bool ValidiereDrücke(IProdukt produkt, HeizungsMembranAusdehnungsGefäß mag, IMessageCollection messageCollection = null)
        {
            var produktIstValid = true;

            if (produkt is IMembranAusdehnungsGefäß mem)
            {
                var maxFüllDruck = Druck.FromBar(0.3);

                var mindestFüllDruck = mag.GetMindestFüllDruck(mem);
                var maximalFüllDruck = mag.GetMaximalFüllDruck(mem);
                
                if (mindestFüllDruck != null && maximalFüllDruck != null)
                {
                    // If the minimum fill pressure is not below the maximum fill pressure, no
                    // filling window exists, so the product is rejected with an error.
                    if (mindestFüllDruck.Value >= maximalFüllDruck.Value)
                    {
                        messageCollection?.Add(new InvalidBauteilExceptionWithoutDeleteQuickFix(mag,
                            DitaTextFactory.HZ_MAG_paMaxkleinerpaMin(maximalFüllDruck.Value.GetGlobalDisplayStringInBar(),
                                mindestFüllDruck.Value.GetGlobalDisplayStringInBar())),
                            MessageLevel.Error);
                        produktIstValid = false;
                    }
                    else if (((Druck)mag.VorDruck + maxFüllDruck) > maximalFüllDruck)
                    {
                        messageCollection?.Add(new InvalidBauteilExceptionWithoutDeleteQuickFix(mag,
                                DitaTextFactory.HZ_MAG_Reflex_Empfehlung(maximalFüllDruck.Value.GetGlobalDisplayStringInBar(),
                                    Druck.FromBar(0.3).GetGlobalDisplayStringInBar(),
                                    mag.VorDruck.Value.GetGlobalDisplayStringInBar()))
                            , MessageLevel.Information);
                        produktIstValid = false;
                    }
                }
            }
            return produktIstValid;
        }
    }
}
