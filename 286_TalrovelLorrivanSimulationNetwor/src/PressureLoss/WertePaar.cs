/*
 * The typed value pair of a characteristic line (X and Y as domain quantities), which
 * CharacteristicLine, NetworkEndpoint, NetworkStartpoint and DatenReihe<,> use under
 * Talrovel.Common.Physics.Kennlinien. It belongs to Talrovel.Common.Physics (part 007), which
 * holds only the untyped WertePaar so far; move it there once that part takes it.
 */
using Talrovel.Common.Domaintypes.Contracts;

namespace Talrovel.Common.Physics.Kennlinien
{
    public class WertePaar<TxType, TyType> where TxType : IInSiBasisEinheitenConvertible where TyType : IInSiBasisEinheitenConvertible
    {
        public WertePaar(TxType x, TyType y)
        {
            X = x;
            Y = y;
        }

        public TxType X { get; }

        public TyType Y { get; }
    }
}
