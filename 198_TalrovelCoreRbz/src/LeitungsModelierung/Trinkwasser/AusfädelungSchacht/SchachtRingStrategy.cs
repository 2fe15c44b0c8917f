/*
 * An abstract ring-variant shaft strategy whose only change to SchachtAusfädelungsStrategy is
 * fixing AbsperrAnschlussTopYPosition at 1.55.
 */
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungSchacht
{
    public abstract class SchachtRingStrategy : SchachtAusfädelungsStrategy
    {
        protected override double AbsperrAnschlussTopYPosition => 1.55;
    }
}
