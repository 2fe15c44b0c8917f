/*
 * Builds the report page model for one circulation pump. The constructor takes the pump along with
 * repositories, a network number, the first circulation circuit, a view-model factory, a handover
 * section and further dependencies. It reads only the pump's component id and stores it as the
 * model's single value.
 */
using Talrovel.Common.Installation;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.PipeNetwork.Model.Rooms;

namespace Talrovel.Core.Hydraulic.Reporting.Heating.ReportModels
{
    /// <summary>
    /// The page of a network's circulation pump; the report sorts the pages by the pump's id.
    /// </summary>
    public class ZirkulationspumpeReportModel
    {
        /// <summary>
        /// Only the pump is read; the other arguments are accepted and then dropped. A null pump
        /// throws NullReferenceException at the first statement.
        /// </summary>
        public ZirkulationspumpeReportModel(Pumpe pumpe, IManufacturerRepository manufacturerRepository, IMaterialRepository materialRepository, int netzNummer,
            IHydraulischerKreis ersterZirkulationskreis, HeizungsTeilstreckenBauteilViewModelFactory teilstreckenBauteilViewModelFactory,
            HydraulischerAbschnittViewModel übergabeAbschnitt, IKennlinienDependencies kennlinienDependencies, IRaumRepository raumRepository, Derivat derivat)
        {
            BauteilId = pumpe.BauteilId;
        }

        /// <summary>
        /// Set once in the constructor and fixed afterwards, since it is a get-only auto-property.
        /// </summary>
        public string BauteilId { get; }
    }
}
