/*
 * Command adapter whose CanExecute answers true for any parameter, null included, and checks no
 * state, so nothing in this class makes it unavailable.
 */
using Talrovel.Studio.Cad;
using Talrovel.Studio.CadApi.PelneFen.Commands;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using System.Windows;

namespace Talrovel.Studio.CadApi.PelneFen.Commands
{
    public class IsPelneFenActive : CommandAdapter
    {
        public override bool CanExecute(object parameter)
        {
            return true;
        }
    }
}
