/*
 * Declares a public command that derives from AddSymbolCommand and adds no members of its own, so
 * every behavior it has is inherited unchanged from that base class.
 */
namespace Talrovel.Studio.Heizlast.Commands.Gebäude
{
    using Talrovel.Haustechnik.Rohrnetz.Rahmenwerk.Symbole;
    using Talrovel.Studio.CadApi.GraphicPrimitives;
    using Talrovel.Studio.EntityModel.Api;
    using Talrovel.Studio.Engine.CommandModel;
    using Talrovel.Studio.Haustechnik.Rohrnetz.Commands;
    using Talrovel.Studio.Heizlast.Entities.Gebäude;
    using Talrovel.Studio.Heizlast.Entities.Normauslegung;

    using Teigha.DatabaseServices;
    using Teigha.Geometry;

    public class AddRaumSymbolCommand : AddSymbolCommand
    {
    }//class
}
