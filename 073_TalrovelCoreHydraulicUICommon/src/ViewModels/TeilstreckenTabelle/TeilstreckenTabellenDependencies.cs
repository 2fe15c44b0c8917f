/*
 * An empty class that is passed unchanged to every registered collection factory.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle
{
 
    public class TeilstreckenTabellenDependencies
    {
       
    }
}
