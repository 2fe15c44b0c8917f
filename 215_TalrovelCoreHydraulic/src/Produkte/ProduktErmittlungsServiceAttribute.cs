using System;

namespace Talrovel.Core.Hydraulic.Produkte
{
    /// <summary>
    /// Names the factory of the service that determines the product of a component class from its
    /// Datanorm link, for components whose product cannot be looked up directly.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class ProduktErmittlungsServiceAttribute : Attribute
    {
        public ProduktErmittlungsServiceAttribute(Type produktErmittlungsServiceFactoryType)
        {
            ProduktErmittlungsServiceFactoryType = produktErmittlungsServiceFactoryType;
        }

        public Type ProduktErmittlungsServiceFactoryType { get; }
    }

    public abstract class ProduktErmittlungsServiceFactory
    {
        public abstract IProduktErmittlungsService Create();
    }

    public class ProduktErmittlungsServiceFactory<TService> : ProduktErmittlungsServiceFactory
        where TService : IProduktErmittlungsService, new()
    {
        public override IProduktErmittlungsService Create() => new TService();
    }
}
