/*
 * Variant of the placement jig that reads points relative to a fixed base point. The editor can
 * then draw from that point and apply ortho and UCS detection. It passes no attribute data,
 * transaction or schema flag, so Update skips attribute syncing and the schema flag defaults to
 * true; the rotation step is zero.
 */
using Bricscad.ApplicationServices;
using Bricscad.EditorInput;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.BricsCad.EntityJigs
{
    public class BlockReferenceJigOrtho : BlockReferenceJig
    {
        private readonly Point3d _orthobasePoint;

        public BlockReferenceJigOrtho(Teigha.DatabaseServices.BlockReference blockReference, Point3d orthobasePoint, Document document) : base(blockReference, 0.0, document, null, null, null)
        {
            _orthobasePoint = orthobasePoint;
        }

        protected override Bricscad.EditorInput.SamplerStatus Sampler(JigPrompts prompts)
        {
            var jigOpts = new JigPromptPointOptions()
            {
                UserInputControls = UserInputControls.AcceptOtherInputString | UserInputControls.NoNegativeResponseAccepted | UserInputControls.NoZeroResponseAccepted | UserInputControls.GovernedByOrthoMode | UserInputControls.GovernedByUCSDetect
            };
            // The base point anchors the ortho constraint, so ortho-governed movement is measured
            // from it rather than from the last point.
            jigOpts.BasePoint = _orthobasePoint;
            
            jigOpts.UseBasePoint = true;
            PromptPointResult res = prompts.AcquirePoint(jigOpts);
            // Handle zero movement
            if(res.Value.DistanceTo(Position) < Tolerance.Global.EqualPoint)
            {
                return SamplerStatus.NoChange;
            }
            // Return the user input
            Position = res.Value;
            return Bricscad.EditorInput.SamplerStatus.OK;
        }
    }
}
