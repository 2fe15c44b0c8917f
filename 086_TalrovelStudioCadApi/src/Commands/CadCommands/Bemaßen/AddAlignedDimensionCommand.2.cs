/*
 * Registers the _DimAligned command. Its non-interactive run passes DimensionType.Aligned to
 * VectorCadHelper.AddDimension and does nothing else, so all dimension behavior lives in that
 * helper.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.Bemaßen
{
    using Talrovel.Studio.Engine.CommandModel;
    using VectorCadHelper = Utils.VectorCadHelper;

    /// <summary>
    /// Draws an aligned dimension.
    /// </summary>
    [CommandRegistration("_DimAligned")]
    public class AddAlignedDimensionCommand : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
            VectorCadHelper.AddDimension(DimensionType.Aligned);
        }
    }
}
