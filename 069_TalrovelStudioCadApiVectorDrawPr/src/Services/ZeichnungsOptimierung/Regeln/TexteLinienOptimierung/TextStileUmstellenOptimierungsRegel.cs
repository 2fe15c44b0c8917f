/*
 * Unifies text styles. Execute looks up the text style named in the options, creating and
 * registering it with font file "Txt" if it is missing, then assigns it to every text, multiline
 * text and dimension found on unlocked layers. Figures on locked layers are left alone because
 * only GetAllFiguresOnUnlockedLayers is used.
 */
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdFigures;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.TexteLinienOptimierung
{
    public class TextStileUmstellenOptimierungsRegel : TexteLinienOptimierungsRegel
    {
        private readonly IBlockIterationsService _blockIterationsService;

        public TextStileUmstellenOptimierungsRegel(IBlockIterationsService blockIterationsService) : base(
            "Textstil Optimierung", "Vereinheitlicht Textstile", "Text und Linien Optimierung",
            190)
        {
            _blockIterationsService = blockIterationsService;
        }

        public override bool IsEnabled => Options.IsTextStileUmstellenRegelEnabled;


        public override void Execute(vdDocument vdDocument)
        {
            var allFiguresOnUnlockedLayers = _blockIterationsService.GetAllFiguresOnUnlockedLayers(vdDocument);
            vdTextstyle textStyle = vdDocument.TextStyles.FindName(Options.TextStilName);

            // When FindName gives null, the new style is added to the style table before any
            // figure refers to it.
            if (textStyle == null)
            {
                textStyle = new vdTextstyle(vdDocument, Options.TextStilName)
                {
                    FontFile = "Txt"
                };
                vdDocument.TextStyles.AddItem(textStyle);
            }


            foreach (var figure in allFiguresOnUnlockedLayers)
            {
                if (figure is IvdText text)
                {
                    text.Style = textStyle;
                }
                else if (figure is IvdMText mText)
                {
                    mText.Style = textStyle;
                }
                else if (figure is IvdDimension dimension)
                {
                    // Dimensions are not given the style directly; the text style is set on the
                    // object returned by their Style property.
                    dimension.Style.TextStyle = textStyle;
                }
            }
        }
    }
}
