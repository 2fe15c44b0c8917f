/*
 * Defines a command adapter that reports the command as executable for any parameter, null
 * included. The parameter is never read, so whatever the CommandAdapter base would otherwise
 * decide, this override answers true.
 */
using System.ComponentModel.Composition;
using Talrovel.Studio.CadApi.Commands.Support;
using Talrovel.Studio.CadApi.DomainSepcificApi;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Engine.CommandModel.Macro;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.ActionUtilities.SubAction;
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.CadApi.Commands.Adapter
{
    public class IsInternalCadActive : CommandAdapter
    {
        #region Overrides of StudioCommand

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        #endregion
    }
}
