using System.Collections.Generic;

namespace Talrovel.Printing.Contracts
{
    /// <summary>
    /// Die Optionen eines Reports als Baum von Druck-Variablen.
    /// </summary>
    public partial class ReportOptionen
    {
        public List<PrintVariable> Variables { get; set; }
    }
}
