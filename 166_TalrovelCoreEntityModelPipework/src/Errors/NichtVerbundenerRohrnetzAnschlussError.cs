/*
 * Describes a pipe network connection point that is not connected to anything, as an error-level
 * entity error attached to the affected entity. The connection is handed to the base class as its
 * custom argument. The override below copies the connection point and layer ID into serializable
 * fields.
 */
using System;
using System.Windows.Media.Media3D;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.Errors
{
    [Serializable]
    public class NichtVerbundenerRohrnetzAnschlussError : EntityError
    {
        private Point3D _verbindungsPunkt;

        private string _layerId;

        public NichtVerbundenerRohrnetzAnschlussError(CadEntity entityInError, CadEntityConnection errorConnection)
            : base("Nicht verbundener Anschluss", new[] { entityInError }, "MSG_NichtVerbundenerRohrnetzAnschlussError", MessageLevel.Error, customArgument: errorConnection)
        {
        }

        protected override void OnInitializingDerivedClass(object customArgument)
        {
            // The cast throws InvalidCastException if any object other than a CadEntityConnection
            // arrives as the custom argument.
            var anschlussGeometry = (CadEntityConnection)customArgument;
            // The connection point is stored as a WPF Point3D, converted from the CAD type by
            // AsPoint3D.
            _verbindungsPunkt = anschlussGeometry.VerbindungsPunkt.AsPoint3D();
            _layerId = anschlussGeometry.LayerID;
        }
    }
}
