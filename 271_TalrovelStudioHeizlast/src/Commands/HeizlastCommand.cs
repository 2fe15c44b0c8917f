/*
 * Base class for heating-load commands. It adds an injected application data repository and a
 * cached lookup of the active heating-load Gewerk view model. A command may run only while that
 * view model reports IsHHRunning.
 */
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Heizlast.ViewModels;
using Microsoft.Practices.Unity;


namespace Talrovel.Studio.Heizlast.Commands
{
    public abstract class HeizlastCommand : HaustechnikCommand
    {
        [Dependency]
        public IApplicationDataRepository ApplicationDataRepository { get; set; }

        private HeizlastGewerkViewModelAlt _heizlastGewerkViewModelAlt;

        public HeizlastGewerkViewModelAlt HeizlastGewerkViewModelAlt
        {
            // Only a non-null result is cached, so while the active Gewerk view model is no
            // HeizlastGewerkViewModelAlt, each read looks it up again. Once set, the cached value
            // stays even if the active Gewerk later changes.
            get { return _heizlastGewerkViewModelAlt ?? (_heizlastGewerkViewModelAlt = (HaustechnikToolbarViewModel?.AktivesGewerkViewModelAlt as HeizlastGewerkViewModelAlt)); }
        }

        public override bool CanExecute(object parameter)
        {
            if (!base.CanExecute(parameter))
            {
                return false;
            }

            // Both the base check and a running heating load must hold; a null view model disables
            // the command.
            return HeizlastGewerkViewModelAlt != null && HeizlastGewerkViewModelAlt.IsHHRunning;
        }

        public HeizlastCommand()
        {
            // Sets IsExecutedAsync to false for every derived command; derived constructors run
            // after this one and can still change it.
            IsExecutedAsync = false;
        }
    }
}
