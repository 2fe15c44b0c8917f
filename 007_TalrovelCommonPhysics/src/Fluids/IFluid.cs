using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.Physics.Fluids;

public interface IFluid
{
    string DisplayName { get; }

    /// <summary>
    /// Wärmekapazität des Fluid
    /// </summary>
    SpezifischeWärmekapazität SpezifischeWärmekapazitätMittel { get; }

    /// <summary>
    /// Wärmeleitfähigkeit des Gemisches
    /// </summary>
    Wärmeleitfähigkeit GetWärmeleitfähigkeit(Temperatur temperatur);

     /// <summary>
    /// Dichte des Gemisches
    /// </summary>
    Dichte GetDichte(Temperatur temperatur);

    /// <summary>
    /// Kinematische Viskosität des Gemisches
    /// </summary>
    KinematischeViskosität GetKinematischeViskosität(Temperatur temperatur);
}
