/*
 * Marks the object whose handle the user types by framing it in yellow. GetUserInput clears old
 * markers and stores the handle in _handle. ExecuteNonInteractive then scans all filter results
 * and adds a bounding-box polyline on the temporary layer for each match, so it depends on
 * GetUserInput having run first.
 */
using System.Windows.Media;
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.Hidden
{
    /// <summary>
    /// Wählt ein CadObject im Drawing über die Händle ID aus
    /// </summary>
    [CommandRegistration("SelectCadObject", Hidden = true)]
    internal class SelectCadObjectCommand : CadApiCommand
    {

        private CadHandle _handle;
        private readonly IInputBoxDialog _InputBox;
        public SelectCadObjectCommand(IInputBoxDialog inputBox)
        {
            _InputBox = inputBox;
        }

        public override void ExecuteNonInteractive()
        {

            // The modified flag is read before any frame is added so that it can be put back
            // afterwards.
            var wasModified = CadDocument.EngineDocument.Modified;
            foreach (var cadObject in CadDocument.Drawing.CreateFilter().Results)
            {
                // The typed handle is upper-cased before comparison, so the input 1a2f is compared
                // as 1A2F. Every matching object gets its own frame.
                if (cadObject.Handle == _handle.ToString().ToUpper())
                {
                    // Mit gelber Polyline das spezielle CadObjekt umschliessen
                    var p = cadObject.GetBoundingBox().AsPolyLine();
                    var fm = new Talrovel.Core.CadApi.GraphicPrimitives.CadFormat(Talrovel.Core.CadApi.CadFormat.CadColors.Yellow, Talrovel.Core.CadApi.CadFormat.CadLineTypes.Continuous, Talrovel.Core.CadApi.CadFormat.CadLineWeights.LW_100);
                    p.Format = fm;
                    p.LayerID = CadDocument.Drawing.Layers.GetTemporaryLayer().LayerId;
                    CadDocument.Drawing.CadObjects.Add(p);
                }
            }
            // Adding the frame must not mark the drawing as changed, so the earlier flag is
            // restored afterwards.
            CadDocument.EngineDocument.Modified = wasModified;
        }

        public override bool GetUserInput()
        {
            CadEditor.ClearMarkersAndHighlights();
            _handle = (CadHandle)_InputBox.GetString("Handle eingeben",null, "");
            // An empty entry returns false.
            return string.IsNullOrEmpty(_handle) == false;
        }

    }
}
