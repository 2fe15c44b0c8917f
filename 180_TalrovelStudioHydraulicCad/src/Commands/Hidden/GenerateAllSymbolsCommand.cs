/*
 * Draws a block for every public field of SymbolIds, found by reflection, in a vertical column
 * with each symbol code written beside it as text. All the work happens in GetUserInput, before
 * the base input step. Codes whose component cannot be inserted are collected and listed in one
 * error message box after the drawing is regenerated.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Talrovel.Common.Exceptions;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Hydraulic.Cad.SymbolLibrary;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden
{
    [CommandRegistration("GenerateAllSymbols",Hidden=true)]
    public class GenerateAllSymbolsCommand : CadApiCommand
    {
        private readonly IMessageBox _messageBox;

        public GenerateAllSymbolsCommand(
            IMessageBox messageBox)
        {
            _messageBox = messageBox;
        }

        public override bool GetUserInput()
        {
            // GetFields with no binding flags returns the public fields of the type, both static
            // and instance.
            var type = typeof (Talrovel.Core.SymbolIds);
            Point3d startPos = Point3d.Origin;
            List<string> failedComponents = new List<string>();

            foreach (FieldInfo field in type.GetFields())
            {
                // The symbol code is the field name without its first two characters; a name
                // shorter than two characters throws ArgumentOutOfRangeException, which the catch
                // below does not handle.
                string symbolCode = field.Name.Substring(2);
                try
                {
                    // The block is created on the active layer; an InvalidUserOperationException
                    // from this call skips the rest of the try.
                    CadBlockReference blockRef =
                        BauteilLibrary.Instance.GetCadBlockReference(
                            new ComponentId(symbolCode),
                            CadDocument.Drawing.Layers.ActiveLayer.LayerId,
                            CadDocument.Drawing);

                    // The column moves up 2.5 units before each placement, so the first symbol
                    // sits at y = 2.5. A failed code throws before this line, so it leaves no gap.
                    startPos = new Point3d(startPos.X, startPos.Y + 2.5, startPos.Z);
                    blockRef.Position = startPos;

                    // The label starts 2 units to the right of the block, on the same row.
                    var txtObject = new CadText(symbolCode,
                        new Point3d(startPos.X + 2, startPos.Y, startPos.Z), 0.175, null);
                    CadDocument.Drawing.CadObjects.Add(blockRef, true);
                    CadDocument.Drawing.CadObjects.Add(txtObject, true);
                }
                catch (InvalidUserOperationException)
                {
                    // Only InvalidUserOperationException is collected here; any other exception
                    // leaves the loop and the command.
                    failedComponents.Add(symbolCode);
                }
            }
            // The drawing is regenerated once after all insertions and before any error message.
            CadDocument.Regenerate();
            if (failedComponents.Any())
            {
                _messageBox.Show("Für die folgenden IDs konnte kein Bauteil eingefügt werden:\r\n" +
                                 string.Join("\r\n", failedComponents), "Fehler",TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Error);
            }

            // The base implementation still decides the return value after the symbols are drawn.
            return base.GetUserInput();
        }
    }
}
