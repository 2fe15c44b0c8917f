/*
 * Warns at Warning level about floor numbering that is not consecutive. The sequence of entities
 * is copied into an array when the error is built, so later changes to the source do not alter its
 * members.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common;
using Talrovel.Studio.Hydraulic.Cad.Entities.Building;

namespace Talrovel.Studio.Hydraulic.Cad.Errors
{
    [Serializable]
    public class NichtFortlaufendeNummerierungError : EntityError
    {
        public NichtFortlaufendeNummerierungError(string errorMessage, IEnumerable<CadEntity> errorEntities)
            : base(errorMessage, errorEntities.ToArray(), "MSG_NichtFortlaufendeNummerierungError", MessageLevel.Warning)
        {
        }
    }
}
