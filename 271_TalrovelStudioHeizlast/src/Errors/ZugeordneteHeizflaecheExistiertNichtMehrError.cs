using System;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Messages.Contracts;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Errors
{
    /// <summary>
    /// Error for a heating surface entity whose assigned heating surface no longer exists.
    /// </summary>
    [Serializable]
    public class ZugeordneteHeizflaecheExistiertNichtMehrError : EntityError
    {
        /// <summary>
        /// Ctor für ZugeordneteHeizflaecheExistiertNichtMehrError-Klasse.
        /// </summary>
        /// <param name="errorMessage">Error message that is shown in popup.</param>
        /// <param name="entity">Cad entity that should be selected.</param>
        public ZugeordneteHeizflaecheExistiertNichtMehrError(string errorMessage, HeizflaechenBasisEntity entity)
            : base(errorMessage, entity, "MSG_ZugeordneteHeizflaecheExistiertNichtMehr", MessageLevel.Error)
        { }
    }
}
