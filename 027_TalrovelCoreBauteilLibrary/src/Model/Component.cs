/*
 * A library component. IComponent sees Symbol through an explicit member; product information
 * starts out empty and the kind starts as NichtZugeordnet.
 */
using Talrovel.Core.BauteilLibrary.Contracts;

namespace Talrovel.Core.BauteilLibrary.Model
{
    public partial class Component : IComponent
    {
        public ComponentId Id { get; set; }

        public string Name { get; set; }

        public Symbol Symbol { get; set; }

        ISymbol IComponent.Symbol => Symbol;

        public ComponentProductInformation ComponentProductInformation { get; set; } = new ComponentProductInformation();

        public override string ToString() => Name;

        public Persistence.componentKind ComponentKind { get; set; } = Persistence.componentKind.NichtZugeordnet;
    }
}
