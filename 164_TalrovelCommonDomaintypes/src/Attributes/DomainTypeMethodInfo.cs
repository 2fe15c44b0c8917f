/*
 * Tags the static factory of a domain type that takes a value in the unit of one format code,
 * e.g. [DomainTypeMethodInfo("G")] on Temperatur.FromGradC; the globalizers pair it with the
 * property that carries the same code.
 */
using System;

namespace Talrovel.Common.Domaintypes.Attributes
{
    [AttributeUsage(AttributeTargets.Method)]
    public class DomainTypeMethodInfo : Attribute
    {
        public DomainTypeMethodInfo(string formatBezeichner)
        {
            FormatBezeichner = formatBezeichner;
        }

        public string FormatBezeichner { get; }
    }
}
