/*
 * Measures the distance between two picked points and shows it to three decimals in metres, both
 * on the prompt line and in a message box. MeasureLengthOptions are loaded once from the user data
 * repository when the command is built. They decide whether a sloped line is measured in 3D or
 * flattened onto the drawing plane.
 */
using Talrovel.Common.Services.Contracts.Persistence;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
	using CadApi;
	using CadApi.GraphicPrimitives;
	using Core.EntityModel.Options;
	using Talrovel.Ui.Wpf.Dialogs.MessageBox;
	using System;

    public class MeasureLengthFunction : DrawingFunction
    {
        public MeasureLengthFunction(ICadEditor cadEditor, IUserDataRepository userDataRepository)
            : base(cadEditor)
        {
            Options = userDataRepository.LoadObject<MeasureLengthOptions>();
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            var line = TryGetUserInput();
            if (line == null)
            {
                return DrawingFunctionReturnValue.Cancel;
            }
            
            CadLine lineToMeasure;
            // Ends whose heights differ by less than 0.001 count as level and are measured
            // unchanged. Otherwise, with NurInZeichnungsebeneMessen set, both points are moved to
            // z = 0. From (0,0,0) to (3,4,12) this gives 5 instead of the 3D length 13.
            if (Math.Abs(line.StartPoint.Z - line.EndPoint.Z) < 0.001)
            {
                lineToMeasure = line;
            }
            else
            {
                lineToMeasure = !((MeasureLengthOptions)Options).NurInZeichnungsebeneMessen
                    ? line
                    : new CadLine(
                        new Teigha.Geometry.Point3d(line.StartPoint.X, line.StartPoint.Y, 0),
                        new Teigha.Geometry.Point3d(line.EndPoint.X, line.EndPoint.Y, 0));
            }
            
            var length = Math.Abs(lineToMeasure.Length);

            var message = $"Länge = {length:0.000} m";
            CadEditor.SetPrompt(message);

            new MessageBox().Show(message, "Ergebnis");
            // The prompt is cleared after Show returns.
            CadEditor.SetPrompt(string.Empty);

            return DrawingFunctionReturnValue.Success;
        }

        /// <summary>
        /// Returns null when the first pick yields nothing. Otherwise the second pick starts from
        /// the first point, and its result is passed through unchanged, so a null there also
        /// reaches the Cancel branch.
        /// </summary>
        private CadLine TryGetUserInput()
        {
            var firstPoint = CadEditor.UserActions.StartOnePointSelection("Startpunkt?");

            if (firstPoint == null)
            {
                return null;
            }
            return CadEditor.UserActions.StartTwoConnectedPointSelection("Endpunkt?", "0",
                firstPoint);
        }
    }   
}
