namespace Talrovel.Studio.CadApi.Commands.CadCommands.Werkzeuge
{
    using Talrovel.Studio.Engine.CommandModel;

    /// <summary>
    /// Used to Show Coordinate of Mouse.
    /// </summary>
    [CommandRegistration("ShowPointCoordinates")]
    public class ShowIdCommand : CadApiCommand
    {
        /// <summary>
        /// Gets user input.
        /// </summary>
        /// <param name="Cancel">The cancel operation for messag box. </param>
        public override void GetUserInput(ref bool Cancel)
        {
        }

        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
        }
    }
}
