/*
 * Registers _DimRotatedAuto. Its non-interactive run only forwards DimensionType.AutoRotated to
 * VectorCadHelper.AddDimension, and all further dimensioning behavior sits in that helper, not in
 * this stateless class.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.Bemaßen
{
    using Talrovel.Studio.Engine.CommandModel;
    using VectorCadHelper = Utils.VectorCadHelper;

    /// <summary>
    /// Draws an auto rotated dimension.
    /// </summary>
    [CommandRegistration("_DimRotatedAuto")]
    public class AddAutoRotatedDimension : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
            VectorCadHelper.AddDimension(DimensionType.AutoRotated);
        }
    }
}
