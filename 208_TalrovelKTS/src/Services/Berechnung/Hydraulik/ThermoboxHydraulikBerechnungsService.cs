/*
 * Computes the primary-circuit hydraulics: the pressure loss of a pipe section at one flow, a
 * network curve built from that loss, a curve for the device alone, and the operating point where
 * the pump and network curves meet. BerechneRohrnetzKennlinie calls BerechneDruckabfall at the
 * middle of the pump's flow range. BerechneBetriebspunkt then intersects a pump curve with such a
 * curve. The 62 hPa gravity-brake opening pressure is added to every loss and passed to every
 * curve.
 */
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Algorithms;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Products;
using Talrovel.KTS.Exceptions;
using Talrovel.KTS.ObjectModel;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.KTS.Services.Berechnung.Hydraulik;

public class ThermoboxHydraulikBerechnungsService
{
    private readonly IProductData _productData;
    public readonly Druck ÖffnungsDruckSchwerkraftbremse = Druck.FromHPa(62);

    public ThermoboxHydraulikBerechnungsService(IProductData productData)
    {
        _productData = productData;
    }

    internal BetriebsPunkt BerechneBetriebspunkt(Kennlinie pumpenKennlinie, Kennlinie rohrnetzKennlinie)
    {
        if (pumpenKennlinie == null || rohrnetzKennlinie == null)
        {
            throw new KtsBerechnungsException("Der Betriebspunkt des Primärkreises kann nicht ermittelt werden, weil die Pumpenkennlinie nicht plausibel ist.");
        }

        // Brent's method finds the flow at which pump head minus network loss is zero, searching
        // only the pump curve's X range with a tolerance of 1e-6. X is read as m³/s, and the
        // resulting pressure is taken from the network curve as Pa.
        double volumenstromInM3ProSec = RootFindingAlgorithm.Brent((double x) => pumpenKennlinie.ErzeugendeFunktion(x) - rohrnetzKennlinie.ErzeugendeFunktion(x), pumpenKennlinie.XMin, pumpenKennlinie.XMax, 1E-06, 0.0);
        double druckverlustInPa = rohrnetzKennlinie.ErzeugendeFunktion(volumenstromInM3ProSec);
        return new BetriebsPunkt(Volumenstrom.FromM3ProSec(volumenstromInM3ProSec), DruckVerlust.FromPa(druckverlustInPa));
    }

    /// <summary>
    /// Adds up the pipe run, the ThermoTank, the optional three-way valve and the bends for one
    /// flow. The ThermoBox primary loss and the opening pressure are added on top.
    /// </summary>
    internal DruckVerlust BerechneDruckabfall(KtsBaugruppe ktsBaugruppe, PrimärkreisOptionen primärkreisOptionen, Volumenstrom volumenstrom, IRohr rohr, IFormstückMit2Anschlüssen formstück)
    {
        Teilstrecke teilstrecke = new Teilstrecke
        {
            Rohr = rohr
        };
        teilstrecke.AddBauteil(new Rohr
        {
            Länge = primärkreisOptionen.Rohrlänge
        });
        teilstrecke.AddBauteil(new EinbauteilMitKvWert
        {
            Name = "ThermoTank",
            KvWert = ktsBaugruppe.ThermoTank.KvWert
        });
        if (primärkreisOptionen.MitDreiwegeVentil)
        {
            IRegelungsArmaturMitAntrieb dreiwegeMischer = GetDreiwegeMischer(_productData, teilstrecke.Rohr.Nennweite);
            if (dreiwegeMischer == null)
            {
                throw new KtsBerechnungsException($"Kein passendes Dreiwegeventil in DN {teilstrecke.Rohr.Nennweite} gefunden.");
            }

            teilstrecke.AddBauteil(new EinbauteilMitKvWert
            {
                Name = "DreiwegeVentil",
                KvWert = dreiwegeMischer.KvsWert.Value
            });
        }

        if (primärkreisOptionen.AnzahlWinkel > 0)
        {
            // All bends are lumped into one part whose zeta is one fitting's zeta times the count,
            // so 8 bends at 0.3 give 2.4. With no bends, nothing is added.
            teilstrecke.AddBauteil(new EinbauteilMitZetaWert
            {
                Name = "Winkel90Grad",
                ZetaWert = formstück.ZetaWert * (double)primärkreisOptionen.AnzahlWinkel
            });
        }

        DruckVerlust druckVerlust = ((INennweitenUnabhängigerDruckverlust)ktsBaugruppe.ThermoBox.Produkt.DruckverlustPrimär).BerechneDruckverlust(volumenstrom);
        // The 62 hPa opening pressure goes in as 0.062 bar, a fixed amount that does not depend on
        // the flow.
        return teilstrecke.BerechneDruckabfall(volumenstrom) + druckVerlust + DruckVerlust.FromBar(ÖffnungsDruckSchwerkraftbremse.InBar);
    }

    public static IRegelungsArmaturMitAntrieb GetDreiwegeMischer(IProductData productData, int nennweite)
    {
        // Single requires exactly one product series in the group. SingleOrDefault returns null
        // when no valve has the nominal size and throws if several do. A request for DN 25 also
        // accepts a DN 32 valve.
        return productData.ProduktfolgenGruppenRepository.TryGetProduktfolgenGruppe("KTS-3_WEGE_VENTIL").Produktfolgen.Single().Produkte.Select((Talrovel.Material.ProductSeries.Model.Produktfolgen.ProduktfolgeItem p) => productData.TechnischeDatenRepository.GetProdukt<IRegelungsArmaturMitAntrieb>(p.DatanormLink)).SingleOrDefault((IRegelungsArmaturMitAntrieb m) => m.Nennweite == nennweite || (nennweite == 25 && m.Nennweite == 32));
    }

    internal RohrNetzKennlinie BerechneGeraeteKennlinie(KtsBaugruppe ktsBaugruppe)
    {
        // This is the middle of the pump's flow range: XMin 0.0002 and XMax 0.0010 m³/s give
        // 0.0006 m³/s. The ThermoBox primary loss at that flow fixes a curve that spans 0 to XMax.
        double mittlererVolumenstromInM3ProSec = (ktsBaugruppe.ThermoBox.PumpenKennlinie.XMax + ktsBaugruppe.ThermoBox.PumpenKennlinie.XMin) / 2.0;
        Volumenstrom volumenstrom = Volumenstrom.FromM3ProSec(mittlererVolumenstromInM3ProSec);
        DruckVerlust druckverlust = ((INennweitenUnabhängigerDruckverlust)ktsBaugruppe.ThermoBox.Produkt.DruckverlustPrimär).BerechneDruckverlust(volumenstrom);
        Volumenstrom volumenstrom2 = Volumenstrom.FromM3ProSec(ktsBaugruppe.ThermoBox.PumpenKennlinie.XMax);
        return new RohrNetzKennlinie(new BetriebsPunkt(Volumenstrom.FromM3ProSec(mittlererVolumenstromInM3ProSec), druckverlust), ÖffnungsDruckSchwerkraftbremse, Volumenstrom.FromLtrProH(0.0), volumenstrom2);
    }

    internal RohrNetzKennlinie BerechneRohrnetzKennlinie(KtsBaugruppe ktsBaugruppe, PrimärkreisOptionen primärkreisOptionen, IRohr rohr, IFormstückMit2Anschlüssen formstück)
    {
        Volumenstrom volumenstrom = Volumenstrom.FromM3ProSec(ktsBaugruppe.ThermoBox.PumpenKennlinie.XMin);
        Volumenstrom volumenstrom2 = Volumenstrom.FromM3ProSec(ktsBaugruppe.ThermoBox.PumpenKennlinie.XMax);
        // This is the middle of the pump's range: 0.0002 and 0.0010 m³/s give 0.0006 m³/s. The
        // full circuit loss at that flow, plus the opening pressure, defines a curve from XMin to
        // XMax.
        Volumenstrom volumenstrom3 = (volumenstrom + volumenstrom2) / 2.0;
        DruckVerlust druckverlust = BerechneDruckabfall(ktsBaugruppe, primärkreisOptionen, volumenstrom3, rohr, formstück);
        return new RohrNetzKennlinie(new BetriebsPunkt(volumenstrom3, druckverlust), ÖffnungsDruckSchwerkraftbremse, volumenstrom, volumenstrom2);
    }
}
