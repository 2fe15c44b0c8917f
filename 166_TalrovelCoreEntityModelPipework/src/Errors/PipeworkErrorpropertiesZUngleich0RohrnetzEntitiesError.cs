/*
 * Two errors for pipe-network objects whose z coordinate is not 0: one for general pipe-network
 * entities and one for pipe segments. Both pass the same resource text as message and marker and
 * always use level Error. They differ only in the message key and the entity type they accept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Properties;

namespace Talrovel.Core.EntityModel.Pipework.Errors
{
    [Serializable]
    public class ZUngleich0RohrnetzEntitiesError: EntityError
    {
        public ZUngleich0RohrnetzEntitiesError(IEnumerable<RohrnetzEntity> errorEntities)
            : base(Resources.ZUngleich0RohrnetzEntitiesError_z_Koordinate_ungleich_0, errorEntities.Cast<CadEntity>().ToArray(), "MSG_ZUngleich0RohrnetzEntitiesError", Messages.Contracts.MessageLevel.Error, Resources.ZUngleich0RohrnetzEntitiesError_z_Koordinate_ungleich_0)
        {
        }
    }

    [Serializable]
    public class ZUngleich0RohrsegmentsError : EntityError
    {
        /// <summary>
        /// The segments are cast to CadEntity for the base; the sequence is enumerated once into an
        /// array.
        /// </summary>
        public ZUngleich0RohrsegmentsError(IEnumerable<RohrsegmentEntity> errorEntities)
            : base(Resources.ZUngleich0RohrnetzEntitiesError_z_Koordinate_ungleich_0, errorEntities.Cast<CadEntity>().ToArray(), "MSG_ZUngleich0RohrsegmentsError", Messages.Contracts.MessageLevel.Error, Resources.ZUngleich0RohrnetzEntitiesError_z_Koordinate_ungleich_0)
        {
        }
    }
}
