/*
 * Declares how a characteristic yields a data series for an adjustment value.
 */
using Talrovel.Common.Physics.Kennlinien;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17
{
    public interface ICharacteristic
    {
        DatenReihe CreateDatenReihe(double adjustment);
    }
}
