/*
 * Chooses the nominal width of a collecting drain section by testing the available pipes in order
 * and taking the first that passes every check. The checks run in this order: not smaller than the
 * largest incoming pipe, an optional fixed Qmax lookup for special nominal widths, capacity by
 * Prandtl-Colebrook, and a DN 50 minimum for grease, blood and industrial wastewater. Each failed
 * check leaves a reason and a message factory behind. When no pipe passes, the last available pipe
 * is used with the warning from the last failure, and the result is written to the section in
 * either case.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.SchmutzwasserAbflussberechnung;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Nennweitenbestimmung.TeilstreckenTypDimensionierungsStrategien
{
    public class SammelleitungDimensionierungsStrategie : AbwasserTeilstreckenTypDimenionierungsStrategie
    {
        /// <summary>
        /// Instance entry point that passes itself as the strategy to the shared static routine.
        /// </summary>
        internal void DimensioniereTeilstrecke(AbwasserTeilstrecke teilstrecke, IRohr größtesEingehendesRohr, IRohr[] verfügbareRohre, Verhältnis gefälle, 
            Verhältnis füllungsGrad, StrömungsGeschwindigkeit mindestfließGeschwindigkeit, ISuperTubeRohrfolgenErkennung superTubeRohrfolgenErkennung)
        {
            DimensioniereAlsSammelleitung(this, teilstrecke, größtesEingehendesRohr, verfügbareRohre, gefälle, füllungsGrad, mindestfließGeschwindigkeit, superTubeRohrfolgenErkennung);
        }

        //Analog zur Sammelleitungsdimensionierung nach DIN 1986: Hauszuleitung=Kanal zwischen Grundstück und Hausgrenze bzw. Hausanschlusskanal oder Grundleitung;	  
        //gleicher Code wird für die Dimensionierung als Kanal verwendet, dann wird defaultDimensioniereungsGrund = "Gewähltes Rohr anhand der EW-Einschränkung (<NW Hausanschluss) für Rohrleitung mit Gefälle"
        public static void DimensioniereAlsSammelleitung(AbwasserTeilstreckenTypDimenionierungsStrategie strategie, AbwasserTeilstrecke teilstrecke, IRohr größtesEingehendesRohr, IRohr[] verfügbareRohre, Verhältnis gefälle, 
         Verhältnis füllungsGrad, StrömungsGeschwindigkeit mindestfließGeschwindigkeit, ISuperTubeRohrfolgenErkennung superTubeRohrfolgenErkennung, string defaultDimensionierungGrund = null)
        {
            // The default reason stays when the first passing pipe brings no reason of its own. A
            // caller can supply a different default, as the channel dimensioning does.
            IRohr gewähltesRohr = null;
            var dimensionierungsGrund = defaultDimensionierungGrund ?? DimensionierungsGrundlagen.Abwasser.NachKleinstemVerfügbarenRohr;
            // Overwritten by every check, so after a loop without a match it holds the factory of
            // the last pipe tested.
            Func<IMessage> meldungWennKeinRohrPasstFactory = null; //vor allem, wenn alle Nennweiten für Muffen (große NW) verwendet werden

            Volumenstrom? verwendeterMaximalerAbflussQmax = null;

            foreach (var rohr in verfügbareRohre)
            {
                // Without a recognizer the comparison with true yields false, so the fixed Qmax
                // path is skipped.
                var erfülltBedingungenFürSuperTubeQMax = superTubeRohrfolgenErkennung?.ErfülltBedingungenFürSuperTubeQMax(teilstrecke, rohr.Nennweite) == true;
                if (ErfülltRohrAlleAnforderungen(rohr, teilstrecke, größtesEingehendesRohr, gefälle, füllungsGrad, erfülltBedingungenFürSuperTubeQMax, out var qzulBerechnungsgrundlage, out var grundFürAuswahlEinesGrößerenRohres, out meldungWennKeinRohrPasstFactory, out verwendeterMaximalerAbflussQmax))
                {
                    teilstrecke.AuslegungsFall.GetAbwasserDaten().QzulBerechnungsgrundlage = qzulBerechnungsgrundlage;
                    gewähltesRohr = rohr;
                    if (grundFürAuswahlEinesGrößerenRohres == null)
                        break;

                    dimensionierungsGrund = grundFürAuswahlEinesGrößerenRohres;
                    break;
                }
                // A failing pipe's reason is kept, so after a loop without a match the reason
                // describes why the last pipe was rejected.
                dimensionierungsGrund = grundFürAuswahlEinesGrößerenRohres;
            }

            IMessage dimensionierungsWarnung = null;
            if (gewähltesRohr == null)
                //wenn kein Rohr ok ist, also auch das größte nicht geeignet ist, wird versucht größtes Rohr zu nehmen (Bspl. hohe Last, sehr geringes Gefälle)
                {
                // In the fallback the last available pipe is used, and the warning factory is
                // invoked only at this point. Qmax is recomputed for that pipe's inner diameter,
                // filling degree and gradient, because the last failing check may have left it
                // null.
                teilstrecke.AuslegungsFall.GetAbwasserDaten().QzulBerechnungsgrundlage = teilstrecke.Medium.IstRegenwasserKompatiblesMedium() ? DimensionierungsGrundlagen.Abwasser.RwQzulNachPrandtlColebrook : DimensionierungsGrundlagen.Abwasser.QzulNachPrandtlColebrook;
                gewähltesRohr = verfügbareRohre.Last();
                dimensionierungsWarnung = meldungWennKeinRohrPasstFactory();
                dimensionierungsGrund = CreateDimensionierungsGrundWennKeinRohrOk(dimensionierungsGrund, verfügbareRohre, dimensionierungsWarnung.Level);
                verwendeterMaximalerAbflussQmax = MaxSchmutzwasserabflussCalculator.BerechneMaximalenSchmutzwasserAbflussQmaxNachPrandtlColebrook(gewähltesRohr.Innendurchmesser, füllungsGrad, gefälle);
            }
            else
            {
                // The minimum flow velocity is checked only for a pipe that passed; the fallback
                // path already carries its own warning.
                PrüfeObMindestFließgeschwindigkeitUnterschrittenWird(gewähltesRohr, teilstrecke, gefälle, mindestfließGeschwindigkeit, ref dimensionierungsWarnung);
            }

            SchreibeTeilstreckenBerechnungsErgebnis(strategie, teilstrecke, gewähltesRohr, dimensionierungsGrund, verwendeterMaximalerAbflussQmax.Value, dimensionierungsWarnung);
        }

        private static bool ErfülltRohrAlleAnforderungen(IRohr rohr, Teilstrecke teilstrecke, IRohr größtesEingehendesRohr, Verhältnis gefälleFürVerfügbaresRohr,
            Verhältnis füllungsGrad, bool erfülltBedingungenFürSuperTubeQMax, out string qzulBerechnungsgrundlage, out string grundFürAuswahlEinesGrößerenRohres, out Func<IMessage> meldungWennKeinRohrPasstFactory, out Volumenstrom? zulässigerSchmutzwasserabflussQmax)
        {
            // The default basis depends on whether the medium is rainwater-compatible; only the
            // fixed Qmax path replaces it.
            qzulBerechnungsgrundlage = teilstrecke.Medium.IstRegenwasserKompatiblesMedium() ? DimensionierungsGrundlagen.Abwasser.RwQzulNachPrandtlColebrook : DimensionierungsGrundlagen.Abwasser.QzulNachPrandtlColebrook;
            zulässigerSchmutzwasserabflussQmax = null;
            // A pipe smaller than the largest incoming pipe is rejected before any flow
            // calculation, leaving Qmax null.
            if (!IstRohrGrößerOderGleichEingehendemRohr(rohr, teilstrecke, größtesEingehendesRohr, out grundFürAuswahlEinesGrößerenRohres, out meldungWennKeinRohrPasstFactory))
                return false;

            // Example: a total flow of 5 l/s against a table Qmax of 6 l/s accepts the pipe
            // without a Prandtl-Colebrook calculation and flags the section data for gradient 0. A
            // flow of 7 l/s falls through to the normal capacity check.
            if (erfülltBedingungenFürSuperTubeQMax && rohr.HatSuperTubeFallleitungsNennweite())
            {
                zulässigerSchmutzwasserabflussQmax = FallleitungsDimenionierungsStrategie.TryGetAbflussQmaxFürWeltaviaSuperTube(rohr.Nennweite);
                if (zulässigerSchmutzwasserabflussQmax != null) //null passiert beim Super4Ryo, sollte nicht mehr relevant sein
                {
                    var abwasserDaten = teilstrecke.AuslegungsFall.GetAbwasserDaten();
                    if (abwasserDaten.GesamtAbwasserAbflussQtot <= zulässigerSchmutzwasserabflussQmax.Value)
                    {
                        qzulBerechnungsgrundlage = DimensionierungsGrundlagen.Abwasser.RegelwerkGeberit;
                        abwasserDaten.IstDimensioniertNachPrandtlColebrook = false;
                        abwasserDaten.Gefälle0WegenSuperTube = true;
                        grundFürAuswahlEinesGrößerenRohres = DimensionierungsGrundlagen.Abwasser.RegelwerkGeberit;
                        return true;
                    }
                }

            }

            // Capacity check by Prandtl-Colebrook; on failure its reason, message factory and Qmax
            // are passed on as they are.
            if (!IstRohrGroßGenugFürAbflussNachPrandtlColebrook(rohr, teilstrecke, gefälleFürVerfügbaresRohr, füllungsGrad, unterscheideInnenAußen: true, null, out grundFürAuswahlEinesGrößerenRohres, out meldungWennKeinRohrPasstFactory, out zulässigerSchmutzwasserabflussQmax))
            {
                return false;
            }

            // Below DN 50 only grease, blood and industrial wastewater are rejected; other media
            // accept the smaller pipe.
            if (rohr.Nennweite < 50)
            {
                if (teilstrecke.Medium == Medium.Fett || teilstrecke.Medium == Medium.Blut ||
                    teilstrecke.Medium == Medium.IndustrieAbwasser)
                {
                    grundFürAuswahlEinesGrößerenRohres = DimensionierungsGrundlagen.Abwasser.DN50Sammelleitung;
                    // The error message is built only if this pipe is the last one tested and the
                    // fallback invokes the factory.
                    meldungWennKeinRohrPasstFactory = () =>
                    {
                        var neueMeldung =
                            MessageFactory.CreateMessage(
                                new InvalidTeilstreckenException(teilstrecke,
                                    DitaTextFactory.SammelLeitungMindestensDN50()), MessageLevel.Error);
                        return neueMeldung;
                    };
                    return false;
                }
            }

            return true;
        }


    }
}
