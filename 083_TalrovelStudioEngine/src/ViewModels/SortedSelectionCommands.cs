namespace Talrovel.Studio.Engine.ViewModels
{
    using Talrovel.Ui.Wpf.Commands;

    /// <summary>
    /// </summary>
    public class SortedSelectionCommands
    {
        /// <summary>
        ///   Gets or sets the move all items left command.
        /// </summary>
        /// <value> The move all items left command. </value>
        public DelegateCommand MoveAllItemsLeftCommand { get; set; }

        /// <summary>
        ///   Gets or sets the move all items right command.
        /// </summary>
        /// <value> The move all items right command. </value>
        public DelegateCommand MoveAllItemsRightCommand { get; set; }

        /// <summary>
        ///   Gets or sets the move item left command.
        /// </summary>
        /// <value> The move item left command. </value>
        public DelegateCommand MoveItemLeftCommand { get; set; }

        /// <summary>
        ///   Gets or sets the move item right command.
        /// </summary>
        /// <value> The move item right command. </value>
        public DelegateCommand MoveItemRightCommand { get; set; }

        /// <summary>
        ///   Gets or sets the move item up command.
        /// </summary>
        /// <value> The move item up command. </value>
        public DelegateCommand MoveItemUpCommand { get; set; }

        /// <summary>
        ///   Gets or sets the move item down command.
        /// </summary>
        /// <value> The move item down command. </value>
        public DelegateCommand MoveItemDownCommand { get; set; }
    }
}
