/*
 * Marks a geometry factory with the VDI 3805 form codes (Bausteinform, e.g. "ZYLI", "KREI") that it
 * builds; the Unity set-up registers each factory under each of its codes.
 */
using System;

namespace Talrovel.Revit.Families.Contracts.Attributes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public class SolidFactoryRegistrationAttribute : Attribute
    {
        public SolidFactoryRegistrationAttribute(string vdi3805Id)
        {
            Vdi3805Id = vdi3805Id;
        }

        public string Vdi3805Id { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public class GeometrieFactoryRegistrationAttribute : Attribute
    {
        public GeometrieFactoryRegistrationAttribute(string vdi3805Id)
        {
            Vdi3805Id = vdi3805Id;
        }

        public string Vdi3805Id { get; }
    }
}
