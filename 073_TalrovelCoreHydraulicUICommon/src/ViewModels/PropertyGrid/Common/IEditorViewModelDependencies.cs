namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common
{
    /// <summary>
    /// The services that the property grid hands on to the editor view models: every property
    /// marked TalrovelPropertyGridDependency is copied onto the view model.
    /// </summary>
    public interface IEditorViewModelDependencies
    {
    }
}
