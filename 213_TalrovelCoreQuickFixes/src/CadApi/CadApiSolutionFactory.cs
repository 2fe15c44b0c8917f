/*
 * Maps error and exception types to quick-fix solutions that the UI can offer for them. Each
 * registration pairs an error type with a lambda that builds a solution from a command name and,
 * where needed, the handles the error carries, its arrow positions and text, or bypass parameters.
 * EntityError and BezugsEtageError are each registered twice, with a different solution each time.
 */
using System.Linq;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Errors;
using Talrovel.Core.Hydraulic.Abwasser.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.QuickFixes.CadApi.QuickFixes.CreateBypass;
using Talrovel.Core.QuickFixes.Solutions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Core.QuickFixes.CadApi
{
    public class CadApiSolutionFactory : SolutionFactory
    {
        public CadApiSolutionFactory()
        {
            // GetHandles is materialised with ToArray so the solution holds a fixed array of
            // handles rather than a lazy sequence over the error.
            RegisterSolution<EntityError>(obj => new IdListSolution("ShowAndZoomNextEntity", obj.GetHandles().ToArray()));
            RegisterSolution<CadObjectError>(obj => new IdListSolution("HighlightHandleQuickFix", obj.GetHandles().ToArray()));
            RegisterSolution<EntityErrorWithEraseEntityFix>(obj => new IdListSolution("RemoveEntity", obj.GetHandles().ToArray()));
            RegisterSolution<UebereinanderliegendeEntitiesError>(obj => new IdListSolution("RemoveEntityNonSmart", obj.GetHandles().ToArray()));
            // Shares the "RemoveEntity" command with EntityErrorWithEraseEntityFix, so both error
            // types end up with the same quick fix.
            RegisterSolution<EntityErrorWithSmartEraseEntityFix>(obj => new IdListSolution("RemoveEntity", obj.GetHandles().ToArray()));
            RegisterSolution<CadObjectErrorWithEraseFix>(obj => new IdListSolution("EraseCadObject", obj.GetHandles().ToArray()));
            RegisterSolution<BezugsEtageError>(obj => new Solution("ShowBuildingDataEditor"));
            RegisterSolution<GeschosshoeheNullError>(obj => new Solution("ShowBuildingDataEditor"));
            RegisterSolution<BezugsEtageError>(obj => new Solution("AddEtage"));
            RegisterSolution<MehrfachVergebeneEtagenNummerError>(obj => new IdListSolution("EditEntity", obj.GetHandles().ToArray()));
            RegisterSolution<ReferencePointError>(obj => new Solution("AddReferencePoint"));
            RegisterSolution<ZUngleich0RohrnetzEntitiesError>(obj => new IdListSolution("SetZToZeroForRohrnetzEntities", obj.GetHandles().ToArray()));
            RegisterSolution<ZUngleich0RohrsegmentsError>(obj => new IdListSolution("SetZToZeroForRohrsegmentEntities", obj.GetHandles().ToArray()));
            // This second EntityError registration adds the error's arrow positions and arrow text
            // alongside the handles.
            RegisterSolution<EntityError>(obj => new PositionsSolution("ShowMarker", obj.GetHandles().ToArray(), obj.ArrowPositions, obj.ArrowText));
            // The three bypass-related exceptions all use the same "CreateBypass" command; only
            // the parameters built from each exception differ.
            RegisterSolution<AnschlussfreieZone150CmException>(
                obj => new Solution("CreateBypass", CreateBypassSolutionParameterFactory.CreateSolutionParameters(obj)));
            RegisterSolution<AnschlussfreieZone100CmException>(
                obj => new Solution("CreateBypass", CreateBypassSolutionParameterFactory.CreateSolutionParameters(obj)));
            RegisterSolution<FehlendeUmgehungsLeitungException>(
                obj => new Solution("CreateBypass", CreateBypassSolutionParameterFactory.CreateSolutionParameters(obj)));
        }
    }
}
