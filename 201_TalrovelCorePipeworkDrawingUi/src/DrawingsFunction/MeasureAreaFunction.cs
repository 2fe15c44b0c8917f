/*
 * Lets the user draw a polyline and shows its area and perimeter in a message box, each rounded to
 * two decimals with m² and m units.
 */
namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    using Core.CadApi.CodeSections;
    using Core.CadApi;
    using Core.CadApi.GraphicPrimitives;
    using Core.CadApi.TeighaExtensions;
    using Talrovel.Ui.Wpf.Dialogs.MessageBox;

    public class MeasureAreaFunction : DrawingFunction
    {
        public MeasureAreaFunction(ICadEditor cadEditor) 
            : base(cadEditor)
        {
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            CadPolyLine convertedPolyLine;
            // Layer 0 is active only for the polyline input inside this using block.
            using (new ActiveLayerChangedSection(Drawing, "0"))
            {
                convertedPolyLine = CadEditor.UserActions.StartPolyLineCreation("Startpunkt?", "Nächster Punkt");
            }

            // A null polyline ends the command with Cancel and shows no message.
            if (convertedPolyLine == null)
            {
                return DrawingFunctionReturnValue.Cancel;
            }

            var area = convertedPolyLine.GetArea();
            var umfang = convertedPolyLine.PolylineCurve3d.Length();

            var message = $"Fläche = {area:0.00} m²\n" +
                          $"Umfang = {umfang:0.00} m";
            new MessageBox().Show(message, "Ergebnis");
            
            return DrawingFunctionReturnValue.Success;
        }
    }   
}
