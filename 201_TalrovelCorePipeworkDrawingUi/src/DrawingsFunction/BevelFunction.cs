/*
 * Shared base for bevel functions: subclasses gather two pipe lines and their click points and set
 * Anfasen, and ExecuteIntern hands the two lines to FasenService.TryFasen. A non-empty message
 * from the service counts as failure; it is shown in a message box and yields Error, while an
 * empty or null message leads to a redraw and Success.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.Pipework.Drawing.Ui.Services;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Teigha.Geometry;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public abstract class BevelFunction : DrawingFunction
    {
        private const double DefaultfasenAbstandInMeter = 0.1;
        protected readonly GewerkId ActiveGewerkId;

        protected BevelFunction(ICadEditor cadEditor, GewerkId activeGewerkId) : base(cadEditor)
        {
            ActiveGewerkId = activeGewerkId;
        }

        protected CadLine? Rohr1 { get; set; }
        protected CadLine? Rohr2 { get; set; }
        protected Point3d ClickPointRohr1 { get; set; }
        protected Point3d ClickPointRohr2 { get; set; }
        protected string FirstSelectionPromptText { get; set; }
        protected string SecondSelectionPromptText { get; set; }
        /// <summary>
        /// When false, the bevel distance passed to the service is 0 for every trade.
        /// </summary>
        protected bool Anfasen { get; set; }

        public DrawingFunctionReturnValue ExecuteIntern()
        {
            // The 0.1 bevel distance applies only to the waste water trade; every other trade passes
            // 0.
            var fasenAbstand = ActiveGewerkId == GewerkId.AW ? DefaultfasenAbstandInMeter : 0;

            var message = FasenService.TryFasen(
                Drawing,
                Rohr1,
                Rohr2,
                Anfasen ? fasenAbstand : 0,
                0.05
            );

            if (!string.IsNullOrEmpty(message))
            {
                // Only a failed bevel reaches the user; a success shows no message.
                var messageBoxService = new MessageBox();
                messageBoxService.Show(message, "Hinweis");

                return DrawingFunctionReturnValue.Error;
            }

            CadEditor.Redraw();

            return DrawingFunctionReturnValue.Success;
        }
    }
}
