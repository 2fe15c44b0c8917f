using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Printing.Contracts
{
    /// <summary>
    /// Die Optionen eines Reports als Baum von Druck-Variablen.
    /// </summary>
    public partial class ReportOptionen
    {
        public List<PrintVariable> Variables { get; set; }

        /// <summary>
        /// Whether the variable at the path of ids (from the top, e.g. "Teilstrecken", "ApparateKennlinien") and each
        /// one above it are checked; a path that the tree does not hold is not printed.
        /// </summary>
        public bool IsVariableChecked(params string[] ids)
        {
            IEnumerable<PrintVariable> ebene = Variables;
            foreach (var id in ids)
            {
                var variable = ebene?.FirstOrDefault(v => v.Id == id);
                if (variable == null || !variable.IsChecked)
                {
                    return false;
                }
                ebene = variable.ChildVariables;
            }
            return true;
        }
    }
}
