/*
 * Drags the end point of a line from its fixed start point, like LineJig but without a cancel
 * delegate, so only the user's own response can end the drag. Sampler keeps the last distinct
 * point, and Update copies it into the line on each redraw.
 */
using BCAppServ = Bricscad.ApplicationServices;
using BCEditor = Bricscad.EditorInput;
using BGe = Teigha.Geometry;
using Teigha.DatabaseServices;

namespace Talrovel.Core.CadApi.BricsCad.EntityJigs
{
    public class LineJigWithKeyUpdate : BricsCadEntityJig
    {
        private readonly Line _line;

        public LineJigWithKeyUpdate(Line line, BCAppServ.Document document) : base(line, document)
        {
            _line = line;
        }

        public BGe.Point3d StarPoint => _line.StartPoint;

        #region Properties

        public BGe.Point3d LineEndPoint { get; private set; }

        #endregion Properties

        #region Methods

        protected override BCEditor.SamplerStatus Sampler(BCEditor.JigPrompts prompts)
        {
            BCEditor.JigPromptPointOptions promptPointOptions =
                new BCEditor.JigPromptPointOptions("\nEndpunkt: ")
                {
                    BasePoint = _line.StartPoint,
                    UseBasePoint = true,
                    UserInputControls = BCEditor.UserInputControls.GovernedByOrthoMode | BCEditor.UserInputControls.NullResponseAccepted | BCEditor.UserInputControls.Accept3dCoordinates | BCEditor.UserInputControls.GovernedByUCSDetect
                };

            BCEditor.PromptPointResult p3DRes = prompts.AcquirePoint(promptPointOptions);

            // A sample equal to the previous point within the global tolerance returns NoChange
            // and skips the redraw; LineEndPoint starts at the origin, so a first sample there is
            // also treated as unchanged.
            if (p3DRes.Value.IsEqualTo(LineEndPoint, BGe.Tolerance.Global))
            {
                return BCEditor.SamplerStatus.NoChange;
            }

            LineEndPoint = p3DRes.Value;
            return BCEditor.SamplerStatus.OK;
        }

        protected override bool Update()
        {
            // Only the end point moves; the start point set by the caller stays fixed.
            _line.EndPoint = LineEndPoint;
            return true;
        }

        #endregion Methods
    }
}
