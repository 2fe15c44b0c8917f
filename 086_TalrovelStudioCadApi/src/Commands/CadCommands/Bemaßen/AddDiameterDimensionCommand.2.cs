/*
 * Registers _DimDiameter. Its non-interactive run only calls VectorCadHelper.AddDimension with
 * DimensionType.Diameter, and the class holds no state and handles no input itself.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.Bemaßen
{
    using Talrovel.Studio.Engine.CommandModel;
    using VectorCadHelper = Utils.VectorCadHelper;

    /// <summary>
    /// Draws an diameter dimension.
    /// </summary>
    [CommandRegistration("_DimDiameter")]
    public class AddDiameterDimensionCommand : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
            VectorCadHelper.AddDimension(DimensionType.Diameter);
        }
    }
}
