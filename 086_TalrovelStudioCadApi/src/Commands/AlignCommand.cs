/*
 * Base for the align, distribute and rotate commands. It collects the objects to work on before
 * execution: it takes the current selection, prompts for one if nothing is selected, and cancels
 * the command if the set is still empty.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Studio.CadApi.Services;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.CadApi.Commands
{
    internal abstract class AlignCommand : CadApiCommand
    {
        protected IEnumerable<CadHandle> SelectedCadOjects;

        [Dependency]
        public CadObjectAlignmentService CadObjectAlignmentService { get; set; }

        /// <summary>
        /// Does not call base.GetUserInput, so the perspective switch in CadApiCommand does not run
        /// for these commands.
        /// </summary>
        public override bool GetUserInput()
        {
            // ToArray fixes the handles at input time, so both execution steps of a subclass work
            // on the same set.
            SelectedCadOjects = CadDocument.GetSelectedHandles().Select(h => new CadHandle(h)).ToArray();

            if(!SelectedCadOjects.Any())
            {
                SelectedCadOjects= CadDocument.UserActions.StartMultipleSelection("Objekte auswählen:");
            }

            return SelectedCadOjects.Any();
        }
    }
}
