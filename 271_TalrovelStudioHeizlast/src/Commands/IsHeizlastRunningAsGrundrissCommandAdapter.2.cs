/*
 * Provides a command adapter whose CanExecute reports true for any parameter, null included, so it
 * never reports the guarded command as unavailable.
 */
namespace Talrovel.Studio.Heizlast.Commands
{
    using System.Windows;

    using Talrovel.Studio.CadApi.GraphicPrimitives;
    using Talrovel.Studio.Engine.CommandModel.Adapter;
    using Talrovel.Studio.Haustechnik.Beschriftung.Contracts.Anlage;

    using Teigha.Geometry;

    public class IsHeizlastRunningAsGrundrissCommandAdapter : CommandAdapter
    {
        #region Methods
        public override bool CanExecute(object parameter)
        {
            return true;
        }
        #endregion
    }
}
