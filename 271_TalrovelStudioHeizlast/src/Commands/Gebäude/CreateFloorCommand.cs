/*
 * Three command classes share one base and differ only in which horizontal building elements of
 * the selected storey rooms their Erfasse override regenerates. Each passes
 * SelectedEtagenRaumHandles to DeleteDeckenBoedenByParentHandles and Erfassen, putting the handles
 * or null into two argument slots, and a null slot leaves that kind of element alone. When the
 * LoescheBestehendeBauteile option is set, the matching elements are deleted first and then
 * captured again. Messages raised during capture go into the shared MessageCollection.
 */
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.ProjectDataStore;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Talrovel.Studio.Heizlast.Services;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using System.Windows;

namespace Talrovel.Studio.Heizlast.Commands.Gebäude
{
    [CommandRegistration("CreateFloors", CommandAdapterType = typeof(IsHeizlastRunningAsGrundrissCommandAdapter))]
    public class GeneriereBoedenCommand : GeneriereHorizontaleBauteileCommand
    {
        /// <summary>
        /// Both dependencies are only forwarded to the base constructor, which owns them.
        /// </summary>
        public GeneriereBoedenCommand(IMessageBox messageBox, IProjectDataStore projectDataStore) : base(messageBox, projectDataStore) { }

        /// <summary>
        /// Floors only: deletion and capture pass null for the ceiling handles so existing ceilings
        /// stay untouched.
        /// </summary>
        protected override void Erfasse()
        {
            // Deletion runs before capture so that only the old floors are removed, not the ones
            // this capture creates.
            if (this.CommandOptions.LoescheBestehendeBauteile)
            {
                this.HeizlastGewerkViewModelAlt.HeizlastProvider.DeleteDeckenBoedenByParentHandles(null, this.SelectedEtagenRaumHandles);
            }
            this.HeizlastGewerkViewModelAlt.HeizlastProvider.Erfassung.Erfassen(null, this.SelectedEtagenRaumHandles, this.MessageCollection);
        }

    }

    [CommandRegistration("CreateCeilingAndRoofs", CommandAdapterType = typeof(IsHeizlastRunningAsGrundrissCommandAdapter))]
    public class GeneriereDeckenCommand : GeneriereHorizontaleBauteileCommand
    {
        public GeneriereDeckenCommand(IMessageBox messageBox, IProjectDataStore projectDataStore) : base(messageBox, projectDataStore) { }

        /// <summary>
        /// Ceilings only: the room handles go in the first argument, with null for floors.
        /// </summary>
        protected override void Erfasse()
        {
            // This follows the floor command's order with the handle slots swapped, so existing
            // floors are neither deleted nor recaptured.
            if (CommandOptions.LoescheBestehendeBauteile)
            {
                HeizlastGewerkViewModelAlt.HeizlastProvider.DeleteDeckenBoedenByParentHandles(this.SelectedEtagenRaumHandles, null);
            }
            HeizlastGewerkViewModelAlt.HeizlastProvider.Erfassung.Erfassen(this.SelectedEtagenRaumHandles, null, MessageCollection);
        }
    }

    [CommandRegistration("CreateHorizontalElements", CommandAdapterType = typeof(IsHeizlastRunningAsGrundrissCommandAdapter))]
    public class GeneriereDeckenUndFussbodenCommand : GeneriereHorizontaleBauteileCommand
    {
        public GeneriereDeckenUndFussbodenCommand(IMessageBox messageBox, IProjectDataStore projectDataStore) : base(messageBox, projectDataStore) { }

        /// <summary>
        /// Passes the room handles in both positions, so floors and ceilings are both deleted if
        /// requested, then regenerated.
        /// </summary>
        protected override void Erfasse()
        {
            if (CommandOptions.LoescheBestehendeBauteile)
            {
                HeizlastGewerkViewModelAlt.HeizlastProvider.DeleteDeckenBoedenByParentHandles(this.SelectedEtagenRaumHandles, this.SelectedEtagenRaumHandles);
            }
            // The same handle list fills both slots, so one capture call rebuilds floors and
            // ceilings for every selected room.
            HeizlastGewerkViewModelAlt.HeizlastProvider.Erfassung.Erfassen(this.SelectedEtagenRaumHandles, this.SelectedEtagenRaumHandles, MessageCollection);
        }
    }
}
