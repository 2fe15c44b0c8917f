/*
 * Holds one pressure drainage path's dimensioning state: its shared section wrappers in path
 * order, pipe options and result flags. Its helpers add up the sections' target pressure losses up
 * to a given section, either excluding or including it. GetMaxDruckUnterschreitung tightens the
 * allowed undershoot for a path flagged as unfavourable when the parameters ask for positive
 * residual pressure there.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung
{
    internal class DimensionierungsFließweg
    {
        /// <summary>
        /// A negative undershoot limit; where it is added to available pressure, as in
        /// IstFließwegDimensionierbar, −10 hPa means the pressure must exceed the loss by at least
        /// 10 hPa.
        /// </summary>
        private static readonly DruckVerlust MindestDruckUngünstigerFließweg = DruckVerlust.FromHPa(-10);

        public IDruckentwässerungsFließweg Fließweg
        {
            get;
        }

        public DimensionierungsTeilstrecke[] Teilstrecken
        {
            get;
        }

        public RohrOptions RohrOptions
        {
            get;
        }

        public bool IstNichtDimensionierbar
        {
            get;
            set;
        }

        public int StartTeilstreckenMitMaximalemRohr { get; set; } = -1;
        public int EndeTeilstreckenMitMaximalemRohr { get; set; } = -1;
        public bool IstUngünstigerFließweg { get; set; }

        public DimensionierungsFließweg(IDruckentwässerungsFließweg fließweg, DimensionierungsTeilstrecke[] teilstrecken, RohrOptions rohrOptions)
        {
            Fließweg = fließweg;
            Teilstrecken = teilstrecken;
            RohrOptions = rohrOptions;
        }

        public override string ToString()
        {
            return Fließweg.ToString();
        }

        public Druck SummiereRohrDimensionierungsDruckverlusteBisTeilstrecke(DimensionierungsTeilstrecke aktuelleDimensionierungsTeilstrecke)
        {
            // Stops before the given section, so losses of 10, 20 and 30 hPa give 30 when the
            // third section is passed; a section not on this path yields the sum of all sections.
            return Druck.FromHPa(Teilstrecken
                .TakeWhile(dimensionierungsTeilstrecke => dimensionierungsTeilstrecke != aktuelleDimensionierungsTeilstrecke)
                .Sum(dimensionierungsTeilstrecke =>
                    dimensionierungsTeilstrecke.Teilstrecke.AuslegungsFall.GetDruckentwässerungsSollDaten()
                        .RohrDimensionierungsDruckverluste.InHPa));
        }

        public Druck SummiereRohrDimensionierungsDruckverlusteInklusiveTeilstrecke(DimensionierungsTeilstrecke aktuelleDimensionierungsTeilstrecke)
        {
            var sum = Druck.Zero;
            foreach (var dimensionierungsTeilstrecke in Teilstrecken)
            {
                sum += dimensionierungsTeilstrecke.Teilstrecke.AuslegungsFall.GetDruckentwässerungsSollDaten().RohrDimensionierungsDruckverluste;
                // Adds the section before testing for it, so the same example gives 60; a null
                // argument never breaks and sums the whole path.
                if (aktuelleDimensionierungsTeilstrecke != null && dimensionierungsTeilstrecke == aktuelleDimensionierungsTeilstrecke)
                {
                    break;
                }
            }
            return sum;
        }

        public DruckVerlust GetMaxDruckUnterschreitung(DimensionierungsParameter parameter)
        {
            if (IstUngünstigerFließweg && parameter.PositiverRestdruckUngünstigstenFließweg)
            {
                // Takes the stricter of the two limits: a current limit of 200 hPa becomes −10,
                // while −50 stays −50.
                if (parameter.MaxDruckUnterschreitungAktuell >= MindestDruckUngünstigerFließweg)
                {
                    return MindestDruckUngünstigerFließweg;
                }
                return parameter.MaxDruckUnterschreitungAktuell;
            }

            return parameter.MaxDruckUnterschreitungAktuell;
        }
    }
}
