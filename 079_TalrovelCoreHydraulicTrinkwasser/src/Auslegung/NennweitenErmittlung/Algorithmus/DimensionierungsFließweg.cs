/*
 * Wraps one calculated water path for sizing and holds its sections as shared
 * DimensionierungsTeilstrecke objects, together with the pipe options used when pipes are set. The
 * not-sizable flag is stored on the wrapped path, so setting it here changes it for every holder
 * of that path. The summing methods walk the sections from the start of the path, add the
 * pipe-friction loss from each section's design case and stop at a given section.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using System;
using System.Linq;
using System.Text;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus
{
    internal class DimensionierungsFließweg : IDimensionierungsFließweg
    {
        public IFluidFließweg FluidFließweg { get; }

        public DimensionierungsTeilstrecke[] Teilstrecken { get; }

        public bool IstNichtDimensionierbar
        {
            get => FluidFließweg.IstNichtDimensionierbar;
            set => FluidFließweg.IstNichtDimensionierbar = value;
        }

        public DruckVerlust ReservierterDruckVerlust { get; set; }

        public DruckVerlust? BauteileDruckverlustWährendDimensionierung { get; set; }

        /// <summary>
        /// Both default to -1, which is not a valid index into Teilstrecken.
        /// </summary>
        public int StartTeilstreckenMitMaximalemRohr { get; set; } = -1;
        public int EndeTeilstreckenMitMaximalemRohr { get; set; } = -1;

        public DimensionierungsFließweg(IFluidFließweg ausgelegterFließweg, DimensionierungsTeilstrecke[] teilstrecken,
            RohrOptions rohrOptions)
        {
            FluidFließweg = ausgelegterFließweg;
            Teilstrecken = teilstrecken;
            RohrOptions = rohrOptions ?? throw new ArgumentNullException(nameof(rohrOptions));
            // The reserved loss starts at zero, so the sizability check compares the pipe losses
            // alone against the available pressure until a value is set.
            ReservierterDruckVerlust = DruckVerlust.Zero;
        }

        public override string ToString() => FluidFließweg.ToString();
        public RohrOptions RohrOptions { get; }

        /// <summary>
        /// Berechnet die Rohrreibungsdruckverluste der Teilstrecken, auf denen bisher ein Rohr selektiert wurde.
        /// </summary>
        public Druck SummiereRohrDimensionierungsDruckverlusteBisTeilstrecke(DimensionierungsTeilstrecke aktuelleDimensionierungsTeilstrecke)
        {

            // Sums the sections before the given one, excluding it: with sections A, B and C at
            // 10, 20 and 30 hPa, passing B gives 10 hPa. If the section is not on the path, all
            // sections are summed.
            return Druck.FromHPa(Teilstrecken
                .TakeWhile(dimensionierungsTeilstrecke => dimensionierungsTeilstrecke != aktuelleDimensionierungsTeilstrecke)
                .Sum(dimensionierungsTeilstrecke => dimensionierungsTeilstrecke.Teilstrecke.AuslegungsFall.GetTrinkwasserDaten().RohrDimensionierungsDruckverluste.InHPa));
        }

        /// <summary>
        /// Berechnet die Rohrreibungsdruckverluste der Teilstrecken, 
        /// auf denen bisher ein Rohr selektiert wurde die mit einschließt.
        /// </summary>
        public Druck SummiereRohrDimensionierungsDruckverlusteInklusiveTeilstrecke(DimensionierungsTeilstrecke aktuelleDimensionierungsTeilstrecke)
        {
            // Does the same walk but adds the matching section before stopping, so passing B in
            // the example above gives 30 hPa; a section not on the path also yields the total,
            // here 60 hPa.
            Druck druckverlust = Druck.Zero;
            foreach (var dimensionierungsTeilstrecke in Teilstrecken)
            {
                var rohrDruckverlust = dimensionierungsTeilstrecke.Teilstrecke.AuslegungsFall.GetTrinkwasserDaten().RohrDimensionierungsDruckverluste;
                druckverlust += rohrDruckverlust;
                if (dimensionierungsTeilstrecke== aktuelleDimensionierungsTeilstrecke)
                {
                    break;
                }
            }

            return druckverlust;
        }

        /// <summary>
        /// Lists the nominal size and the loss to one decimal for each section before the given
        /// one, each entry ending in a semicolon; the size is read from the underlying Teilstrecke.
        /// </summary>
        public string RohrDimensionierungsDruckverlusteBisTeilstreckeToString(DimensionierungsTeilstrecke aktuelleDimensionierungsTeilstrecke)
        {
            var sb = new StringBuilder();
            foreach (var dimensionierungsTeilstrecke in Teilstrecken)
            {
                if (aktuelleDimensionierungsTeilstrecke == dimensionierungsTeilstrecke)
                    break;
                sb.Append(
                    $"{dimensionierungsTeilstrecke.Teilstrecke.Rohr.Nennweite}({dimensionierungsTeilstrecke.Teilstrecke.AuslegungsFall.GetTrinkwasserDaten().RohrDimensionierungsDruckverluste.InHPa:F1});");
            }
            return sb.ToString();
        }
    }
}
