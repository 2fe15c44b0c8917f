/*
 * Renews the assignments of the selected heating surfaces through the HeizflaechenProvider
 * singleton. CanExecute requires that provider instance to exist. GetUserInput first asks whether
 * the assignments should be supplemented: Yes sets the flag, No clears it and Cancel ends the
 * command. It then lets the user select entities and keeps only heating surfaces.
 * ExecuteNonInteractive passes the current document, the selection and the flag to the provider.
 */
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Studio.EntityModel.Commands;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Core.EntityModel;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Heizlast.Dhci;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

namespace Talrovel.Studio.Heizlast.Commands.Hidden
{
    [CommandRegistration("RENEWCONSUMERLINKS", Hidden = true)]
    public class ErneuereZuordnungenCommand : CadEntityCommand
    {
        private IEnumerable<HeizflaechenBasisEntity> SelectedHeizflaechenEntities;

        bool _zuordnungenErgänzen;

        public override bool CanExecute(object parameter)
        {
            return HeizflaechenProvider.HasInstance();
        }

        public override bool GetUserInput()
        {
            var cadEntityEditor = new CadEntityEditor(CadEditor, EntityRepository);
            // According to the prompt text, the user answers No for the first document being
            // repaired and Yes for each further document.
            var result = StudioDialogs.ShowMessageBox("Sollen Zuordnungen der Heizflächen ergänzt werden? Hinweis: Beim ersten zu reparierenden Dokument sollten Sie <nein> wählen. Bei jedem weiteren Dokument mit <ja> antworten.", "Frage", TalrovelMessageBoxButton.YesNoCancel, TalrovelMessageBoxImage.Question);

            if (result == TalrovelMessageBoxResult.Cancel)
                return false;
            else
                _zuordnungenErgänzen = (result == TalrovelMessageBoxResult.Yes);

            // OfType is deferred, so the filter runs again each time the sequence is enumerated,
            // both in Any below and inside the provider call.
            SelectedHeizflaechenEntities = cadEntityEditor.StartSelectEntities("Heizflächen auswählen").OfType<HeizflaechenBasisEntity>();

            // A selection with no heating surfaces in it ends the command here.
            return SelectedHeizflaechenEntities.Any();
        }

        public override void ExecuteNonInteractive()
        {
            HeizflaechenProvider.GetInstance().ErneuereHeizflaechenZuordnungen(CadDocument, SelectedHeizflaechenEntities, _zuordnungenErgänzen);
        }
    }
}
