/*
 * Declares an empty Commands class that defines no commands.
 */
namespace Talrovel.Dpni.BricsCad.Commands
{
    using Talrovel.Dpni.BricsCad.BricsCadTools;
    using EditorInput = Bricscad.EditorInput;

    public class Commands
    {
        
    }
}
