using System;

namespace Talrovel.Core.Dpni.Implementation.Shared
{
    /// <summary>
    /// Ein Fehler der DPNI-Schnittstelle, z.B. wenn die Merkmale eines gezeichneten Bauteils nicht geladen werden können.
    /// </summary>
    public class DpniException : Exception
    {
        public DpniException(string message) : base(message)
        {
        }
    }
}
