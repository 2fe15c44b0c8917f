/*
 * Registers _View3DVrot, which asks for two points through the add-in's VectorDrawAPI and then
 * switches the view to the User view type. Both prompts offer the Absolut/Relativ keywords, and
 * the second prompt adds Winkel/Rotation.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.CadAnsicht.AnsichtVon
{
    using Talrovel.Studio.CadApi.AddIn;
    using Talrovel.Studio.Engine.CommandModel;
    using VectorDraw.Geometry;
    using VectorDraw.Professional.vdCommandLine;

    /// <summary>
    /// Starts a 3D rotation of the view.
    /// </summary>
    [CommandRegistration("_View3DVrot")]
    public class Start3DRotationCommand : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
            Point3D gPoint = new Point3D();
            CommandExtension<CadApiAddIn>.Instance.VectorDrawAPI.GetPoint("\nBasispunkt angeben: ", out gPoint, new vdGetPointOptionKeyWord("Absolut", "A", "Relativ", "R"));
            // The first pick becomes the view's BasePoint before the second prompt is shown.
            CommandExtension<CadApiAddIn>.Instance.VectorDrawAPI.CadVdView.BasePoint = gPoint;
            Point3D dragPoint = new Point3D();
            CommandExtension<CadApiAddIn>.Instance.VectorDrawAPI.GetPoint("\nZu dem Punkt ziehen: ", out dragPoint, new vdGetPointOptionKeyWord("Absolut", "A", "Relativ", "R"), new vdGetPointOptionKeyWord("Winkel", "W", "Rotation", "T"));
            // Called only after both prompts have returned.
            CommandExtension<CadApiAddIn>.Instance.VectorDrawAPI.SetView(vdViewTypeEnum.User);
        }
    }
}
