/*
 * Registers the _DimAngular command. Its non-interactive run passes DimensionType.AngularDimOption
 * to VectorCadHelper.AddDimension and keeps no state, so the helper decides how the angular
 * dimension is built.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.Bemaßen
{
    using Talrovel.Studio.Engine.CommandModel;
    using VectorCadHelper = Utils.VectorCadHelper;

    /// <summary>
    /// Draws an angular dimension.
    /// </summary>
    [CommandRegistration("_DimAngular")]
    public class AddAngularDimensionCommand : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
            VectorCadHelper.AddDimension(DimensionType.AngularDimOption);
        }
    }
}
