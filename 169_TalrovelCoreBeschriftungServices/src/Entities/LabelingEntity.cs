/*
 * Builds the CAD block that shows a label for a labelable entity: one text object per label line
 * and, optionally, a leader line from the labeled geometry to the text, all placed at a block
 * reference position. BeschriftungsSymbol gets its setting, position and leader start from one of
 * three constructors. In AddToDrawing it derives the label layer before the base class adds the
 * object. It resolves font height through BeschriftungsTextStyles, a fixed table of twelve
 * LabelingTextStyle entries looked up by style id. Text orientation and leader placement depend on
 * whether the labeled object is a CadLine or a CadBlockReference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Talrovel.Api.Hydraulic.Extensions;
using Talrovel.Common;
using Talrovel.Common.Exceptions;
using Talrovel.Core.Beschriftung.Services.ExtensionMethods;
using Talrovel.Core.Beschriftung.Services.Services;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Beschriftung;
using Talrovel.Core.EntityModel.Enities;
using Teigha.Geometry;

namespace Talrovel.Core.Beschriftung.Services.Entities
{
    public class BeschriftungsSymbol : CadSymbol<BeschriftungsEntity>
    {
        /// <summary>
        /// Decides in CreateCadObject whether a leader is added; each constructor overwrites this
        /// default.
        /// </summary>
        private readonly bool _mitFahne = true;
        /// <summary>
        /// Leaders of this length or less are dropped, in drawing units.
        /// </summary>
        private const double FahnenMindestLänge = 0.1;
        public string TextStyle = string.Format("{0};8", LabelingTextStyle.STANDARD_STYLE_FONT);
        private readonly IBeschriftbareEntity _beschrifteteEntity;
        private readonly Point3d _position;
        public readonly BeschriftungsSetting BeschriftungsSetting;
        /// <summary>
        /// Leader start in world coordinates; OptimiereFahnenAnfangspunkt may move it onto the
        /// labeled geometry before the leader is drawn.
        /// </summary>
        private Point3d _fahnenAnfangsPunkt;
        internal TextOrientation TextOrientation;

        /// <summary>
        /// Used for a new label: position and leader start are left unset here. An explicit
        /// mitFahne wins over the setting's ReferenceLine.
        /// </summary>
        public BeschriftungsSymbol(IBeschriftbareEntity zuBeschriftendeEntity, string beschriftungstext, bool? mitFahne = null)
        {
            _beschrifteteEntity = zuBeschriftendeEntity;
            BeschriftungsSetting = zuBeschriftendeEntity.Beschriftung.Settings;
            if (mitFahne != null)
                _mitFahne = mitFahne.Value;
            else
                _mitFahne = BeschriftungsSetting.ReferenceLine;
            DataEntity.BeschriftungsText = beschriftungstext;
            DataEntity.BeschrifteteEntityHandle = zuBeschriftendeEntity.Beschriftung.BeschrifteteEntity.Handle;
        }

        /// <summary>
        /// Rebuilds a label from an existing BeschriftungsEntity, finding the labeled entity
        /// through its stored handle; a missing setting falls back to a new BeschriftungsSetting.
        /// </summary>
        public BeschriftungsSymbol(BeschriftungsEntity oldBeschriftungsEntity, Point3d? fahnenAnfangsPunkt = null, Point3d? position = null)
        {
            DataEntity.BeschrifteteEntityHandle = oldBeschriftungsEntity.BeschrifteteEntityHandle;
            DataEntity.BeschriftungsText = oldBeschriftungsEntity.BeschriftungsText;
            _beschrifteteEntity = oldBeschriftungsEntity.EntityRepository.GetEntity(oldBeschriftungsEntity.BeschrifteteEntityHandle) as IBeschriftbareEntity;
            BeschriftungsSetting = _beschrifteteEntity.Beschriftung.Settings ?? new BeschriftungsSetting();

            CadBlockReference cadObject = oldBeschriftungsEntity.GetCadObject() as CadBlockReference;
            // Without an explicit start, the leader start is read from the first CadLine inside
            // the old block and moved into world space with the block matrix; if the block holds
            // no line, the start stays unset.
            if (fahnenAnfangsPunkt!=null)
                _fahnenAnfangsPunkt = fahnenAnfangsPunkt.Value;
            else
            {
                CadLine cadObjectLine = cadObject.ReferencedBlock.GraphicObjects.OfType<CadLine>().FirstOrDefault();
                if (cadObjectLine != null)
                    _fahnenAnfangsPunkt = cadObjectLine.StartPoint.TransformBy(cadObject.Matrix);
            }

            // Keeps the old block's position unless a new one is given.
            _position = position ?? cadObject.Position;
                
            // Here no argument can override the flag: the leader follows ReferenceLine only.
            _mitFahne = BeschriftungsSetting.ReferenceLine;
        }

        /// <summary>
        /// Because mitFahne is false, the chained constructor never reads ReferenceLine, so a null
        /// entity setting still reaches the check below; setting, leader flag and text are then set
        /// again here.
        /// </summary>
        public BeschriftungsSymbol(Point3d position, Point3d fahnenAnfangsPunkt, 
            IBeschriftbareEntity zuBeschriftendeEntity, BeschriftungsSetting vorlageSetting, string beschriftungsText):
            this(zuBeschriftendeEntity, null, false)
        {
            // The entity's own setting wins, and the template setting is used only when the entity
            // has none. Having neither aborts with a user-facing exception.
            BeschriftungsSetting = zuBeschriftendeEntity.Beschriftung.Settings ?? vorlageSetting;
            if (BeschriftungsSetting == null)
            {
                throw new InvalidUserOperationException("Das Objekt kann nicht beschriftet werden, da keine Beschriftungseinstellungen gefunden wurden.", false);
            }
            _position = position;
            _fahnenAnfangsPunkt = fahnenAnfangsPunkt;
            _beschrifteteEntity = zuBeschriftendeEntity;

            // When the position equals the leader start, no leader is drawn whatever ReferenceLine
            // says; otherwise ReferenceLine decides.
            _mitFahne = !_position.IsEqual(_fahnenAnfangsPunkt);
            if (_mitFahne)
                _mitFahne = BeschriftungsSetting.ReferenceLine;
            
            DataEntity.BeschriftungsText = beschriftungsText;
        }

        /// <summary>
        /// Set in CreateCadObject to the chosen text rotation.
        /// </summary>
        public double Rotation
        {
            get;
            set;
        }

        /// <summary>
        /// The label belongs to a calculation result that no longer holds: its text is drawn red.
        /// </summary>
        public bool UngültigesErgebnis { get; set; }

        /// <summary>
        /// Example: layer id "L1" gives "L1_Beschriftung".
        /// </summary>
        public static string GetBeschriftungsLayerId(string layerId)
        {
            return string.Format("{0}_Beschriftung",layerId);
        }

        public override void AddToDrawing(IDrawing cadDocument, bool ignoreMissingAttributes = false)
        {
            // The layer is assigned first, so it is in place before the base class adds the
            // object.
            CopyLayerFromBeschrifteteEntity(cadDocument);
            base.AddToDrawing(cadDocument, ignoreMissingAttributes);
        }

        private void AddFahneToCadBlock(CadBlock block)
        {
            // The text box is in block coordinates. Adding the position vector moves its centre to
            // world space, and the leader start is adjusted toward that point.
            BoundingBox bb = block.GraphicObjects.GetBoundingBox();
            OptimiereFahnenAnfangspunkt(bb.CenterPoint + _position.GetAsVector());

            // When the world-space box offers no vertical connection point, the block gets no
            // leader.
            Point3d? fahnenEndPunkt = (bb + _position.GetAsVector()).GetNearestVerticalConnectionPoint(_fahnenAnfangsPunkt);
            if (fahnenEndPunkt == null)
                return;

            // Both ends are shifted back by the position vector because the line is stored inside
            // the block, whose reference sits at _position.
            CadLine fahnenline = new CadLine(_fahnenAnfangsPunkt-_position.GetAsVector(), fahnenEndPunkt.Value-_position.GetAsVector())
            {
                Format = new CadFormat(CadColors.WhiteBlack,null,CadLineWeights.LW_20)
            };
            if (fahnenline.Length > FahnenMindestLänge)
            {
                // bb is still in block coordinates, matching the shifted line ends.
                if (bb.Contains(fahnenline.StartPoint) && bb.Contains(fahnenline.EndPoint))
                    return;
                block.Add(fahnenline);
            }
        }

        /// <summary>
        /// Der Layer für die Beschriftung wird vom Layer der beschrifteten Entity erzeugt. 
        /// Layerformat (sofern vorhanden) von der beschrifteten Entity wird für die Beschriftung übernommen.
        /// </summary>
        /// <param name="cadDocument"></param>
        private void CopyLayerFromBeschrifteteEntity(IDrawing cadDocument)
        {
            string referenceLayerId = _beschrifteteEntity.Beschriftung.BeschrifteteEntity.GetCadObject().LayerID;
            CadObject.LayerID = GetBeschriftungsLayerId(referenceLayerId);
            // Only a newly created label layer copies the format of the labeled entity's layer; an
            // existing one is left unchanged.
            if (cadDocument.Layers.All(l => l.LayerId != CadObject.LayerID))
            {
                cadDocument.Layers.GetOrCreateLayer(CadObject.LayerID).Format = cadDocument.Layers[referenceLayerId].Format;
            }
        }

        protected override CadGraphicObject CreateCadObject()
        {
            // erzeuge Block
            CadBlock block = new CadBlock();
            // Newlines and semicolons both separate lines: "A;B\n" becomes "A;B;", is trimmed to
            // "A;B" and yields two lines. Null text leaves the block empty and adds no leader.
            if (DataEntity.BeschriftungsText != null)
            {
                // trimme mögliche Linebreaks am Ende des Beschriftungstexts.
                string[] textZeilen = DataEntity.BeschriftungsText.Replace('\n', ';').TrimEnd(';').Split(';');
                CadFormat colors = GetFormat();
                // Throws when the setting's TextStyle is not one of the twelve standard style ids.
                LabelingTextStyle standartStyle = BeschriftungsTextStyles.GetTextStyle(BeschriftungsSetting.TextStyle);
                for (int i = 0; i < textZeilen.Length; i++)
                {

                    CadText text = new CadText(textZeilen[i], Point3d.Origin, 0.0, null)
                    {
                        Format = colors,
                        Height = standartStyle.Height,
                        Style = standartStyle.AsCadTextStyle()
                    };

                    // The rotation is the integer value of the orientation. Every line gets the
                    // same value, and the 90 case below selects the vertical layout.
                    TextOrientation = GetTextRotation();
                    Rotation = text.Rotation = (int) TextOrientation;
                    // Vertical lines stack to the right with the first line leftmost: with style
                    // height 0.25, line i=1 sits at x = -0.02 + 0.425 = 0.405. Horizontal lines
                    // stack upward from the last line: with three lines and height 0.25, the first
                    // sits at y = 0.02 + 2 × 0.425 = 0.87 and the last at 0.02.
                    if (text.Rotation == 90)
                        text.Position += new Vector3d(-0.02 + i * text.Style.Height * 1.7, 0, 0);
                    else
                        text.Position += new Vector3d(0, 0.02 +
                            (textZeilen.Length - i - 1) * text.Style.Height * 1.7, 0);
                    block.Add(text);
                }

                // The leader comes after all text is in the block, because its endpoint is taken
                // from the bounding box of that text.
                if (_mitFahne)
                    AddFahneToCadBlock(block);
            }

            return new CadBlockReference(block, _position);
        }
        
        private CadFormat GetFormat()
        {
            // Red for an invalid result overrides the colour setting, and a missing setting counts
            // as layer colour.
            if (UngültigesErgebnis)
            {
                return new CadFormat(CadColors.Red, null, null);
            }
            if (BeschriftungsSetting == null || BeschriftungsSetting.UseLayerColor)
            {
                return new CadFormat(CadColors.ByLayer, null,null);
            }
            return new CadFormat(CadColors.WhiteBlack, null, null);
        }

        private TextOrientation GetTextRotation()
        {
            // A fixed orientation in the setting is used directly; only Auto looks at the labeled
            // geometry.
            if (BeschriftungsSetting.TextOrientation != TextOrientation.Auto) return BeschriftungsSetting.TextOrientation;

            if (_beschrifteteEntity.Beschriftung.BeschrifteteEntity.GetCadObject() is CadLine line)
            {
                if (line.EndPoint.Y < line.StartPoint.Y)
                {
                    line.LineSegment3d.SwapStartEndpoint();
                }
                // The angle to the x axis lies between 0 and 180 degrees, and % binds before the
                // subtraction, so the test is |90 − angle mod 180| ≤ 45. For example, 60° gives 30
                // and vertical text, 30° gives 60 and horizontal text, and 180° gives 90 and
                // horizontal text.
                if (Math.Abs(90 - (int)CadMath.RadToDeg(line.LineSegment3d.Direction.GetAngleTo(Vector3d.XAxis)) % 180) <= 45)
                    return TextOrientation.Senkrecht; //vertical
            }
            // Objects that are not lines, and flat lines, get horizontal text.
            return TextOrientation.Waagrecht; //horizontal
        }

        private void OptimiereFahnenAnfangspunkt(Point3d fahnenEndPunkt)
        {
            if (_beschrifteteEntity.Beschriftung.BeschrifteteEntity.GetCadObject() is CadLine zuBeschriftendeLine)
            {
                // On a line, the start is the point closest to the text centre; if that lands on
                // an endpoint, it moves 0.05 along the line inward.
                _fahnenAnfangsPunkt = zuBeschriftendeLine.LineSegment3d.GetClosestPointTo_(fahnenEndPunkt);
                if (_fahnenAnfangsPunkt.IsEqual(zuBeschriftendeLine.StartPoint))
                    _fahnenAnfangsPunkt = _fahnenAnfangsPunkt + zuBeschriftendeLine.LineSegment3d.Direction * 0.05;
                if (_fahnenAnfangsPunkt.IsEqual(zuBeschriftendeLine.EndPoint))
                    _fahnenAnfangsPunkt = _fahnenAnfangsPunkt - zuBeschriftendeLine.LineSegment3d.Direction * 0.05;
            }
            else if (_beschrifteteEntity.Beschriftung.BeschrifteteEntity.GetCadObject() is CadBlockReference zuBeschriftendeBlock)
            {
                // On a block reference, the start is the nearest point of its bounding box; other
                // object types keep the start as given.
                _fahnenAnfangsPunkt = zuBeschriftendeBlock.GetBoundingBox().GetNearestPointTo(fahnenEndPunkt);
            }
        }
    }


    /// <summary>
    /// Enumerating any instance yields the same shared static table.
    /// </summary>
    public class BeschriftungsTextStyles : IEnumerable<LabelingTextStyle>
    {
        private const string BeschriftungsFont = LabelingTextStyle.STANDARD_STYLE_FONT;
        public const string Unreadable = "Schrifthöhe 0,60";
        public const string UltraSmall = "Schrifthöhe 0,80";
        public const string VerySmall = "Schrifthöhe 1,00";
        public const string Small = "Schrifthöhe 1,25";
        public const string Normal = "Schrifthöhe 1,75";
        public const string Medium = "Schrifthöhe 2,50";
        public const string Large = "Schrifthöhe 3,50";
        public const string ExtraLarge = "Schrifthöhe 5,00";
        public const string XXL =  "Schrifthöhe 10,00";
        public const string XXXL =  "Schrifthöhe 20,00";
        public const string XXXXL =  "Schrifthöhe 50,00";
        public const string XXXXXL = "Schrifthöhe 100,00";

        /// <summary>
        /// Each name states ten times the stored height: "Schrifthöhe 1,75" has Height 0.175.
        /// </summary>
        private static readonly IEnumerable<LabelingTextStyle> _StandardTextStyles =
            new LabelingTextStyle[]
            {
                new LabelingTextStyle(Unreadable, BeschriftungsFont) { Height = 0.06 },
                new LabelingTextStyle(UltraSmall, BeschriftungsFont) { Height = 0.08 }, 
                new LabelingTextStyle(VerySmall, BeschriftungsFont) { Height = 0.1 }, 
                new LabelingTextStyle(Small, BeschriftungsFont) { Height = LabelingTextStyle.TextHeightSmall }, 
                new LabelingTextStyle(Normal, BeschriftungsFont) { Height = LabelingTextStyle.TextHeightNormal }, 
                new LabelingTextStyle(Medium, BeschriftungsFont) { Height = LabelingTextStyle.TextHeightMedium }, 
                new LabelingTextStyle(Large, BeschriftungsFont) { Height = LabelingTextStyle.TextHeightLarge }, 
                new LabelingTextStyle(ExtraLarge, BeschriftungsFont) { Height = LabelingTextStyle.TextHeightExtraLarge }, 
                new LabelingTextStyle(XXL, BeschriftungsFont) { Height = LabelingTextStyle.TextHeightXXL }, 
                new LabelingTextStyle(XXXL, BeschriftungsFont) { Height = LabelingTextStyle.TextHeightXXXL }, 
                new LabelingTextStyle(XXXXL, BeschriftungsFont) { Height = LabelingTextStyle.TextHeightXXXXL }, 
                new LabelingTextStyle(XXXXXL, BeschriftungsFont) { Height = LabelingTextStyle.TextHeightXXXXXL }
            };

        public static LabelingTextStyle GetTextStyle(string textStyleId)
        {
            // Matching is exact and case-sensitive on StyleID. No match or a duplicate id throws,
            // and a null id never matches.
            LabelingTextStyle[] filteredList = _StandardTextStyles.Where(item => item.StyleID == textStyleId).ToArray();
            if (filteredList.Length != 1)
            {
                throw new InvalidOperationException($"Die Schriftart '{textStyleId}' wurde nicht gefunden. Bitte überprüfen Sie die Beschriftungseinstellungen.");
            }
            return filteredList.Single();
        }

        public IEnumerator<LabelingTextStyle> GetEnumerator()
        {
            return _StandardTextStyles.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _StandardTextStyles.GetEnumerator();
        }
    }

    public class LabelingTextStyle
    {
        /// <summary>
        /// Height is set only inside this assembly, as the standard table does.
        /// </summary>
        public double Height { get; internal set; }
        public const string STUDIO_STANDRAD_FONT = "ISOCPEUR";
        public const string STANDARD_STYLE_ID = "DEND_TEXT"; // Hier nicht den DEND_MASSZAHL-TextStyle verwenden, da das nach außen zu verwirrend ist
        public const string STANDARD_STYLE_FONT = STUDIO_STANDRAD_FONT;
        public const double TextHeightSmall = 0.125;
        public const double TextHeightNormal = 0.175;
        public const double TextHeightMedium = 0.25;
        public const double TextHeightLarge = 0.35;
        public const double TextHeightExtraLarge = 0.5;
        public const double TextHeightXXL = 1;
        public const double TextHeightXXXL = 2;
        public const double TextHeightXXXXL = 5;
        public const double TextHeightXXXXXL = 10;

        public LabelingTextStyle(string styleId, string beschriftungsFont)
        {
            BeschriftungsFont = beschriftungsFont;
            StyleID = styleId;
        }

        public string BeschriftungsFont { get; }
        public string StyleID { get; internal set; }
    }
}
