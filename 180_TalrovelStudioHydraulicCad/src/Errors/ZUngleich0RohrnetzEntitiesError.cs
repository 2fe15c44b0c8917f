/*
 * Error for pipe-network entities whose z coordinate is not 0. The same text serves as message and
 * arrow text, and the sequence is cast to CadEntity and copied into an array at construction.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Studio.Hydraulic.Cad.Errors
{
    [Serializable]
    public class ZUngleich0RohrnetzEntitiesError : EntityError
    {
        public ZUngleich0RohrnetzEntitiesError(IEnumerable<RohrnetzEntity> errorEntities)
            : base("z-Koordinate ungleich 0", errorEntities.Cast<CadEntity>().ToArray(), 
                    "MSG_ZUngleich0RohrnetzEntitiesError", MessageLevel.Error, "z-Koordinate ungleich 0", null)
        {
        }
    }
}
