/*
 * Contract for showing view models as modal dialogs, returning a bool? result. ShowWindow returns
 * an object handle that is later passed to CloseWindow.
 */
namespace Talrovel.Studio.Engine.ViewModels
{
    using Talrovel.Studio.Engine.ResolvedDialogs;
    using Talrovel.Studio.Engine.ViewModels.StandardDialogs;

    public interface IDataTemplateDialog : IOwnerSetable
    {
        bool? ShowDialog(DialogViewModel viewModel);

        bool? ShowDialog(FileDialogViewModel viewModel);

        bool? ShowDialog(PropertyDialogViewModel viewModel);

        object ShowWindow(DialogViewModel viewModel);

        void CloseWindow(object viewHandle);
    }

}
