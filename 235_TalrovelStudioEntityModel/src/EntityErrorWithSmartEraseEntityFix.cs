using System;
using System.Collections.Generic;
using Talrovel.Studio.CadApi.DocumentHandling;
using Teigha.Geometry;
using Talrovel.Studio.Engine.Services.MessageLogger;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Engine;
using Talrovel.Studio.Domain.Main;
using Talrovel.Studio.Alnolin;
using Talrovel.Studio.Alnolin.Domain.Kanalrohr;
using Talrovel.Studio.Domain;

namespace Talrovel.Studio.EntityModel
{
    /// <summary>
    /// Smarte Version von <see cref="EntityError"/>. Überprüft ob die <see cref="EntityError.ErrorEntities"/> dadurch gelöscht werden können.
    /// </summary>
    public class EntityErrorWithSmartEraseEntityFix : EntityError
    {
        public EntityErrorWithSmartEraseEntityFix(string errorMessage, IEnumerable<CadEntity> errorEntities)
            : base(errorMessage, errorEntities)
        {

        }
    }
}
