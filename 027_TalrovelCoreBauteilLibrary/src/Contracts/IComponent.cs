using Talrovel.Core.BauteilLibrary.Model;

namespace Talrovel.Core.BauteilLibrary.Contracts
{
    /// <summary>
    /// One entry of the component library: its id, name, symbol and the products each trade offers for it.
    /// </summary>
    public interface IComponent
    {
        ComponentId Id { get; }

        string Name { get; }

        ISymbol Symbol { get; }

        ComponentProductInformation ComponentProductInformation { get; }

        Persistence.componentKind ComponentKind { get; }

        ComponentData ComponentData { get; }
    }
}
