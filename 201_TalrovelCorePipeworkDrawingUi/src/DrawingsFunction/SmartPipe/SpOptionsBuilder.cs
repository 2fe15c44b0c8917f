namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.SmartPipe
{
    /// <summary>
    /// Builds the SmartPipe options that ConnectComponentsService passes to the SmartPipe service.
    /// </summary>
    internal class SpOptionsBuilder
    {
    }
}
