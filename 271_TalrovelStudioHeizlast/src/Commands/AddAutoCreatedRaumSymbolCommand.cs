/*
 * Defines a hidden command registered as ADDAUTORS that keeps the symbol-adding behavior of
 * AddSymbolCommand but replaces its input step.
 */
namespace Talrovel.Studio.Heizlast.Commands
{
    using Talrovel.Haustechnik.Rohrnetz.Rahmenwerk;
    using Talrovel.Haustechnik.Rohrnetz.Rahmenwerk.Symbole;
    using Talrovel.Studio.CadApi.GraphicPrimitives;
    using Talrovel.Studio.Engine.CommandModel;
    using Talrovel.Studio.Haustechnik.Rohrnetz.Commands;
    using Talrovel.Studio.Haustechnik.Rohrnetz.Service;
    using Talrovel.Studio.Haustechnik.Rohrnetz.Util;

    using Teigha.DatabaseServices;
    using Teigha.Geometry;

    [CommandRegistration("ADDAUTORS", Hidden = true)]
    internal class AddAutoCreatedRaumSymbolCommand : AddSymbolCommand
    {
        public override void GetUserInput(ref bool Cancel)
        {
            // The default of an array type is null, so Symbole is cleared and Cancel is left as
            // the caller passed it.
            this.Symbole = default(Symbol[]);
        }
    }//class
}//ns
