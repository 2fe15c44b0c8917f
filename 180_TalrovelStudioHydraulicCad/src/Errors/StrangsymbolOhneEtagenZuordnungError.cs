/*
 * Error for a riser symbol that is not inside a floor frame, built on the smart-erase error with
 * quickFixtext "Strangsymbol löschen", no arrow text and Error level.
 */
using System;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Errors;

namespace Talrovel.Studio.Hydraulic.Cad.Errors
{
    [Serializable]
    public class StrangsymbolOhneEtagenZuordnungError : EntityErrorWithSmartEraseEntityFix
    {
        public StrangsymbolOhneEtagenZuordnungError(CadEntity entity)
            : base(
                  errorMessage: "Das Strangsymbol muss sich in einem Etagenrahmen befinden.",
                  messageId: "MSG_StrangsymbolOhneEtagenZuordnungError", errorEntity: entity, 
                  quickFixtext: "Strangsymbol löschen")
        {
        }
    }
}
