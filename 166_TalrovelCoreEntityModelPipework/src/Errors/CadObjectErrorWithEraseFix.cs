/*
 * A CadObjectError subtype with no state of its own. Both constructors pass the text, the affected
 * graphic objects and the level unchanged to CadObjectError, so the type itself is what sets these
 * errors apart.
 */
using System;
using Talrovel.Messages.Contracts;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Properties;
using DitaText = Talrovel.Common.Exceptions.DitaText;

namespace Talrovel.Core.EntityModel.Pipework.Errors
{
    [Serializable]
    public class CadObjectErrorWithEraseFix : CadObjectError
    {
        /// <summary>
        /// Form for several affected graphic objects.
        /// </summary>
        public CadObjectErrorWithEraseFix(DitaText ditaText, CadGraphicObject[] errorCadObjects,
            MessageLevel messageLevel) : base(ditaText, errorCadObjects, messageLevel)
        {
        }

        /// <summary>
        /// Form for a single graphic object; the base receives it as is.
        /// </summary>
        public CadObjectErrorWithEraseFix(DitaText ditaText, CadGraphicObject errorCadObject,
            MessageLevel messageLevel) : base(ditaText, errorCadObject, messageLevel)
        {
        }
    }
}
