/*
 * Drags the end point of a line whose start stays fixed, rubber-banding from the start point.
 * Sampler asks for a point and ignores samples that match the last one, and Update writes the
 * accepted point into the line. An optional cancel delegate can end the drag, and BreakByDelegate
 * tells the caller whether the delegate stopped it.
 */
using BCAppServ = Bricscad.ApplicationServices;
using BCEditor = Bricscad.EditorInput;
using BGe = Teigha.Geometry;
using Teigha.DatabaseServices;

namespace Talrovel.Core.CadApi.BricsCad.EntityJigs
{
    public class LineJig : BricsCadEntityJig
    {
        private readonly CancelDelegate _cancelDelegate;

        private readonly Line _line;

        public LineJig(Line line, BCAppServ.Document document, CancelDelegate cancelDelegate = null) : base(line, document)
        {
            _line = line;
            _cancelDelegate = cancelDelegate;
        }

        public bool BreakByDelegate { get; private set; }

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

            // The delegate is asked after every point sample, so an outside condition can stop the
            // drag without user input; the flag separates that case from a cancel by the user.
            if (_cancelDelegate != null && _cancelDelegate.Invoke())
            {
                BreakByDelegate = true;
                return BCEditor.SamplerStatus.Cancel;
            }

            // Returning NoChange for a point equal to the last one within the global tolerance
            // skips the redraw. LineEndPoint starts at the origin, so a first sample at the origin
            // counts as unchanged.
            if (p3DRes.Value.IsEqualTo(LineEndPoint, BGe.Tolerance.Global))
            {
                return BCEditor.SamplerStatus.NoChange;
            }

            LineEndPoint = p3DRes.Value;
            return BCEditor.SamplerStatus.OK;
        }

        protected override bool Update()
        {
            _line.EndPoint = LineEndPoint;
            return true;
        }

        #endregion Methods
    }
}
