/*
 * Restricts the door component type to AT or IT: the parsed argument wins over the previously
 * chosen type, which wins over AT, and any other resulting type is replaced by AT.
 */
#region

using Talrovel.Common.Exceptions;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Teigha.Geometry;

#endregion

namespace Talrovel.Studio.Heizlast.Commands.Gebäude
{
    /// <summary>
    ///     Befehl zum Setzen einer Tür mit 5 Punkten
    /// </summary>
    public partial class CreateTuerCommand : CreateFensterCommand
    {
        protected override void GetUserInputUValueType(int argumentNr)
        {
            CommandOptions.UValueType = BauteilTypExtensions.GetTypeFromString(this.GetCommandArgs(argumentNr)) ?? CommandOptions.UValueType ?? BauteilTyp.AT;

            if (CommandOptions.UValueType == BauteilTyp.AT
                || CommandOptions.UValueType == BauteilTyp.IT)
            {
                //Keine Einschränkung. Es kann beliebiger Wert bleiben
            }
            else
            {
                CommandOptions.UValueType = BauteilTyp.AT;
            }
        }
    }
}
