/*
 * Error for pipe segments whose z coordinate is not 0. The same text serves as message and arrow
 * text, and the sequence is cast to CadEntity and copied into an array at construction.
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
    public class ZUngleich0RohrsegmentsError : EntityError
    {
        public ZUngleich0RohrsegmentsError(IEnumerable<RohrsegmentEntity> errorEntities)
            : base("z-Koordinate ungleich 0", errorEntities.Cast<CadEntity>().ToArray(), 
                    "MSG_ZUngleich0RohrsegmentsError", MessageLevel.Error, "z-Koordinate ungleich 0", null)
        {
        }
    }
}
