/*
 * Error at Error level for floor numbers assigned more than once. ManuelleAuswahl is set from the
 * custom argument: the single-entity constructor supplies false and the sequence constructor
 * supplies true.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.Hydraulic.Cad.Entities.Building;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Studio.Hydraulic.Cad.Errors
{
    [Serializable]
    public class MehrfachVergebeneEtagenNummerError : EntityError
    {
        public bool ManuelleAuswahl { get; private set; }

        public MehrfachVergebeneEtagenNummerError(string errorMessage, CadEntity errorEntity)
            : base(errorMessage, new[] { errorEntity }, "MSG_MehrfachVergebeneEtagenNummerError", MessageLevel.Error, null, null, false)
        {
        }
        /// <summary>
        /// ToArray copies the sequence at once, and a null sequence throws ArgumentNullException.
        /// </summary>
        public MehrfachVergebeneEtagenNummerError(string errorMessage, IEnumerable<CadEntity> errorEntities)
            : base(errorMessage, errorEntities.ToArray(), "MSG_MehrfachVergebeneEtagenNummerError", MessageLevel.Error, null, null, true)
        {
        }

        protected override void OnInitializingDerivedClass(object customArgument)
        {
            // Unboxing needs a boxed bool, and both constructors supply one.
            ManuelleAuswahl = (bool)customArgument;
        }
    }
}
