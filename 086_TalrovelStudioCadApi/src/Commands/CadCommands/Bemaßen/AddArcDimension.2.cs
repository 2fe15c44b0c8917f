/*
 * Registers _DimArc. Its non-interactive run only calls VectorCadHelper.AddDimension with
 * DimensionType.Arc, and the class has no state or input handling of its own.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.Bemaßen
{
    using Talrovel.Studio.Engine.CommandModel;
    using VectorCadHelper = Utils.VectorCadHelper;

    /// <summary>
    /// Draws an arc dimension.
    /// </summary>
    [CommandRegistration("_DimArc")]
    public class AddArcDimension : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
            VectorCadHelper.AddDimension(DimensionType.Arc);
        }
    }
}
