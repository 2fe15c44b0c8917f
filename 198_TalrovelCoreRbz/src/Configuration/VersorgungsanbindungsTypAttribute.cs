/*
 * Tags an enum field with a Versorgungsanbindung it applies to; AllowMultiple lets one field carry
 * several, as Versorgungsrichtung does.
 */
using System;

namespace Talrovel.Core.Rbz.Configuration
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class VersorgungsanbindungsTypAttribute : Attribute
    {
        public VersorgungsanbindungsTypAttribute(Versorgungsanbindung versorgungsanbindung)
        {
            Versorgungsanbindung = versorgungsanbindung;
        }

        public Versorgungsanbindung Versorgungsanbindung { get; set; }
    }
}
