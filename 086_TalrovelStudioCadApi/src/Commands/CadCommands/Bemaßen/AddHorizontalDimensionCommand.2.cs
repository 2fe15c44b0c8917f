/*
 * Registers _DimRotatedHor. Its non-interactive run only forwards DimensionType.HorizontalDim to
 * VectorCadHelper.AddDimension, and the class holds no state and handles no input of its own.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.Bemaßen
{
    using Talrovel.Studio.Engine.CommandModel;
    using VectorCadHelper = Utils.VectorCadHelper;

    /// <summary>
    /// Draws an horizontal dimension.
    /// </summary>
    [CommandRegistration("_DimRotatedHor")]
    public class AddHorizontalDimensionCommand : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
            VectorCadHelper.AddDimension(DimensionType.HorizontalDim);
        }
    }
}
