/*
 * Holds the cover-sheet print options as a tree of PrintVariable entries. The default tree has one
 * root, "ProjektDeckblatt", with five child sections below it. Print reads the root's check state.
 */
using Talrovel.Printing.Contracts;
using System.Linq;

namespace Talrovel.Core.Printing.Reporting
{  
    public class DeckblattReportOptionen : ReportOptionen
    {
        public DeckblattReportOptionen()
        {
            Variables = new System.Collections.Generic.List<PrintVariable>();
        }

        public static DeckblattReportOptionen CreateDefault()
        {
            var optionen = new DeckblattReportOptionen();

            // Replaces the empty list set by the constructor with the default tree; Print depends
            // on the root Id below.
            optionen.Variables = new System.Collections.Generic.List<PrintVariable>
            {
                new PrintVariable
                {
                    Id = "ProjektDeckblatt",
                    Name="Projektdeckblatt",
                    ChildVariables = new PrintVariable[]
                    {
                        new PrintVariable{Id="Liegenschaft",Name="Liegenschaft"},
                        new PrintVariable{Id="Bauherr",Name="Bauherr"},
                        new PrintVariable{Id="Bauamt",Name="Bauamt"},
                        new PrintVariable{Id="Architekt",Name="Architekt"},
                        new PrintVariable{Id="Planer",Name="Planer"}
                    },
                },
            };
            return optionen;
        }

        /// <summary>
        /// Single throws InvalidOperationException when no variable, or more than one, has this Id,
        /// for example after Variables is replaced with the empty list.
        /// </summary>
        public bool Print { get { return Variables.Single(v => v.Id == "ProjektDeckblatt").IsChecked; } }

    }
}
