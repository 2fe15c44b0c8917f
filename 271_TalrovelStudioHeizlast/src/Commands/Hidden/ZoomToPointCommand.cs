using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Commands.Hidden
{
    /// <summary>
    /// Hidden command that zooms the view to a point taken from the first command argument.
    /// </summary>
    [CommandRegistration("ZoomToPoint", Hidden = true)]
    class ZoomToPointCommand : CadEntityCommand
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the point to zoom.
        /// </summary>
        /// <value>The point to zoom.</value>
        public Point3d PointToZoom { get; private set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// Executes the command.
        /// </summary>
        public override void ExecuteNonInteractive()
        {
            // The zoom centres on the point and passes a factor of 1.
            CadEditor.Zoom(PointToZoom, 1);
        }

        /// <summary>
        /// Gets the user input.
        /// </summary>
        /// <returns>System.Boolean.</returns>
        public override bool GetUserInput()
        {
            var pointArg = GetCommandArgs(1, "Zoom Mittelpunkt ?");

            // The argument is parsed from its command-parameter text form; GetUserInput always
            // reports success, whatever the parse yields.
            PointToZoom = Point3dExtensions.FromCommandParameter(pointArg);

            return true;
        }
        #endregion
    }
}
