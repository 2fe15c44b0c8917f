/*
 * Points the buffer store editor's Merkmale at a cooling buffer store model; a Model of another
 * type makes the cast throw.
 */
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile;

public class KältePufferspeicherDurchflossenEditorViewModel : PufferspeicherDurchflossenEditorViewModel
{
    protected override PufferspeicherDurchflossenMerkmale Merkmale => ((KältePufferspeicherDurchflossen)Model).Merkmale;
}
