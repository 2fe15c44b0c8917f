/*
 * Builds the cover-sheet options as a one-root tree of print variables. CreateDefault adds
 * ProjektDeckblatt with five children, all checked through PrintVariable's defaults, and Print
 * reads only the root's IsChecked.
 */
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Printing.Contracts
{
    /// <summary>
    /// Optionen des Projektdeckblatts; die Optionen der Berechnungs-Reports bauen darauf auf.
    /// </summary>
    public class DeckblattReportOptionen : ReportOptionen
    {
        public DeckblattReportOptionen()
        {
            // The base class leaves Variables null, so this gives every fresh instance an empty
            // list.
            Variables = new List<PrintVariable>();
        }

        public static DeckblattReportOptionen CreateDefault()
        {
            return new DeckblattReportOptionen
            {
                Variables = new List<PrintVariable>
                {
                    new PrintVariable
                    {
                        Id = "ProjektDeckblatt",
                        Name = "Projektdeckblatt",
                        ChildVariables = new[]
                        {
                            new PrintVariable { Id = "Liegenschaft", Name = "Liegenschaft" },
                            new PrintVariable { Id = "Bauherr", Name = "Bauherr" },
                            new PrintVariable { Id = "Bauamt", Name = "Bauamt" },
                            new PrintVariable { Id = "Architekt", Name = "Architekt" },
                            new PrintVariable { Id = "Planer", Name = "Planer" }
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Requires exactly one root variable with this id. On the empty list from the
        /// parameterless constructor, or with two matches, Single throws InvalidOperationException;
        /// the children's states never affect the result.
        /// </summary>
        public bool Print => Variables.Single(v => v.Id == "ProjektDeckblatt").IsChecked;
    }
}
