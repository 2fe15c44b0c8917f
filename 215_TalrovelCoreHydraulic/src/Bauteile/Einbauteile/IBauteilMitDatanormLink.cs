/*
 * Two component contracts: one holds a settable Datanorm link, the other needs an initialization
 * call.
 */
using Talrovel.Common.Domaintypes;


namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    public interface IBauteilMitDatanormLink : Talrovel.Core.PipeNetwork.Model.Bauteile.IRohrnetzBauteil
    {
        DatanormLink DatanormLink { get; set; }
    }
}

namespace Talrovel.Core.Hydraulic.Marker
{
    public interface IBauteilMitInitMethode
    {
        /// <summary>
        /// The argument is the number of external connections the component should create.
        /// </summary>
        void Init(int anzahlZuErzeugendeExterneAnschlüsse);
    }
}
