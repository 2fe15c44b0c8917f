using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Core.EntityModel.Heating.Logic;
using Talrovel.Messages.Contracts;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Errors
{
    /// <summary>
    /// Error for an outline that is not a simple polygon; the message id is always
    /// "MSG_NoSimplePolygonError" and the level always Error.
    /// </summary>
    [Serializable]
    public class NoSimplePolygonError : EntityError
    {
        /// <summary>
        /// Erstellt einen neuen NoSimplePolygonError.
        /// </summary>
        /// <param name="errorMessage">Die im Popup anzuzeigende Fehlermeldung. Die Fehlermeldung sollte genau beschreiben, 
        /// welche Linien des Umrings nicht zueinander passen, warum ein gültiger Umring <b>kein</b> simple Polygon ist und wie 
        /// dieser Zustand zu beheben ist.</param>
        /// <param name="errorEntities">Die fehlerhaften Instanzen.</param>
        /// <param name="arrowText">Der im Popup anzuzeigende Error-Arrowtext.</param>
        public NoSimplePolygonError(string errorMessage, IEnumerable<CadEntity> errorEntities, string arrowText) :
            base(errorMessage, errorEntities.ToArray(), "MSG_NoSimplePolygonError", MessageLevel.Error, arrowText)
        { }
    }
}
