/*
 * Post-processing step of a heating design run: Execute first determines fire protection collars
 * and marks which ThermischerVerteiler lie on a flow path to a Heizfläche linked to a heating
 * load. It then runs the thermostat head setting service, sets section pipe lengths (optionally
 * overmeasured for the material list) and finally hands over to the base post-processing. The
 * class holds no state of its own beyond the three injected rules and services; it only fixes the
 * order in which they act on the same IAuslegungsErgebnis.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung {
    public class HeizungsDimensionierungsNachbereitungsService : DimensionierungsNachbereitungsService<HeizungsBerechnungsOptionen>
    {
        private readonly BrandSchutzManschettenDimensionierungsRegel _brandSchutzManschettenDimensionierungsRegel;
        private readonly TeilstreckenRohrLängenBerechnungsService _teilstreckenRohrLängenBerechnungsService;
        private readonly ThermostatKopfSettingService _thermostatKopfSettingService;

        public HeizungsDimensionierungsNachbereitungsService(
            BrandSchutzManschettenDimensionierungsRegel brandSchutzManschettenDimensionierungsRegel,
            TeilstreckenRohrLängenBerechnungsService teilstreckenRohrLängenBerechnungsService,
            ThermostatKopfSettingService thermostatKopfSettingService)
        {
            _brandSchutzManschettenDimensionierungsRegel = brandSchutzManschettenDimensionierungsRegel;
            _teilstreckenRohrLängenBerechnungsService = teilstreckenRohrLängenBerechnungsService;
            _thermostatKopfSettingService = thermostatKopfSettingService;
        }

        public override void Execute(IAuslegungsErgebnis auslegungsErgebnis,
            HeizungsBerechnungsOptionen dimensioningOptions,
            RohrOptions rohrOptions)
        {
            // The derived steps run before base.Execute, so the base post-processing already sees
            // the distributor flags, thermostat settings and pipe lengths written here.
            KennzeichneNichtImMaterialauszugHinzuzufügendeHeizungsVerteiler(auslegungsErgebnis);
            _thermostatKopfSettingService.Execute(auslegungsErgebnis);
            // Works on AlleTeilstrecken; the options flag decides whether overmeasured lengths are
            // written for the material list.
            _teilstreckenRohrLängenBerechnungsService.SetzeTeilstreckenRohrLängen(auslegungsErgebnis.AlleTeilstrecken,
                dimensioningOptions.HeizungsBauteilEigenschaftenOptionen.MaterialauszugMitÜbermessenenLängen);
            base.Execute(auslegungsErgebnis, dimensioningOptions, rohrOptions);
        }

        private void KennzeichneNichtImMaterialauszugHinzuzufügendeHeizungsVerteiler(IAuslegungsErgebnis auslegungsErgebnis)
        {
            _brandSchutzManschettenDimensionierungsRegel.ErmittleBrandSchutzManschetten(auslegungsErgebnis.Teilstrecken);
            // Every distributor is reset to false first, so a flag left from an earlier run cannot
            // survive; only the loop below sets it back to true. ToList is needed because ForEach
            // is a List method.
            auslegungsErgebnis.Bauteile.OfType<ThermischerVerteiler>().ToList()
                .ForEach(verteiler => verteiler.Merkmale.HatHeizflaechenzuordnung = false);

            foreach (var heizungsFließweg in auslegungsErgebnis.Fließwege.OfType<IHeizungsFließweg>())
            {
                // The as cast yields null for any consumer that is not a Heizfläche, and the check
                // below then skips that path. Example: a distributor on two paths, one ending in a
                // linked Heizfläche and one in another consumer, ends up true.
                var heizfläche = heizungsFließweg.TryGetVerbraucher() as Heizfläche;
                if (heizfläche != default && heizfläche.Merkmale.IstMitHeizLastVerknüpft)
                {

                    foreach (var verteiler in heizungsFließweg.Bauteile.OfType<ThermischerVerteiler>())
                    {
                        verteiler.Merkmale.HatHeizflaechenzuordnung = true;
                    }
                }
            }
        }
    }
}
