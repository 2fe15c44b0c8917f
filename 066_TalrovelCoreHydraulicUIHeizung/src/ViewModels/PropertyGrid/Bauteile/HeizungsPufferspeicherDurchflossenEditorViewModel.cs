/*
 * Points the buffer store editor's Merkmale at a heating buffer store model; a Model of any other
 * type makes the cast throw.
 */
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile;

public class HeizungsPufferspeicherDurchflossenEditorViewModel : PufferspeicherDurchflossenEditorViewModel
{
    protected override PufferspeicherDurchflossenMerkmale Merkmale => ((HeizungsPufferspeicherDurchflossen)Model).Merkmale;
}
