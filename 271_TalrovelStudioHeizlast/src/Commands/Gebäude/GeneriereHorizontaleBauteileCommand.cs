/*
 * Base for commands that generate horizontal building elements for chosen rooms or floors.
 * GetUserInput asks for rooms or floors only when no handles are stored yet, stores them as one
 * '|'-joined string and then runs the U-value assignment, which can cancel the command.
 * OnStartingCommand loads the options from application data before the base start runs, and
 * OnTerminatingCommand saves them before the base shutdown. ToCommandString appends the stored
 * handles to the command string, so the same selection is written out with the command.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.ProjectDataStore;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Daten;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

namespace Talrovel.Studio.Heizlast.Commands.Gebäude
{
    public abstract class GeneriereHorizontaleBauteileCommand : ErfasseHeizlastCommand
    {
        /// <summary>
        /// The 'as' cast yields null whenever the base holds no options or options of another type.
        /// </summary>
        public GeneriereHorizontaleBauteileOptionen CommandOptions
        {
            get
            {
                return base.CommandOptions as GeneriereHorizontaleBauteileOptionen;
            }
        }

        protected GeneriereHorizontaleBauteileCommand(IMessageBox messageBox, IProjectDataStore projectDataStore)
          : base(messageBox, projectDataStore)
        {
        }

        public override bool GetUserInput()
        {
            CadEntityEditor cadEntityEditor = new CadEntityEditor(this.CadEditor, this.EntityRepository);

            // Selection is only requested while no handles are set; once set, they are reused as
            // they stand.
            if (string.IsNullOrEmpty(SelectedEtagenRaumHandles))
            {
                // Picked entities that are neither rooms nor floors are dropped without notice; if
                // none remain, the command is cancelled.
                IEnumerable<CadEntity> source = cadEntityEditor.StartSelectEntities("Räume oder Etagen auswählen").Where<CadEntity>((entity => entity is RaumEntity || entity is EtagenEntity));
                
                if (!source.Any<CadEntity>())
                    return false;

                // Handles are joined with '|', for example "1A", "2F" become "1A|2F".
                SelectedEtagenRaumHandles = string.Join("|", source.Select(entity=> entity.Handle));
            }

            bool stopProcess = false;
            // The provider may set stopProcess; its negation is returned so a stop cancels the
            // command.
            this.HeizlastGewerkViewModelAlt.HeizlastProvider.UWerteZuordnen(out stopProcess, true);

            return !stopProcess;
        }

        public override void OnStartingCommand()
        {
            base.CommandOptions = this.ApplicationDataRepository.LoadObject<GeneriereHorizontaleBauteileOptionen>();

            base.OnStartingCommand();
        }

        public override void OnTerminatingCommand()
        {
            this.ApplicationDataRepository.SaveObject(this.CommandOptions);

            base.OnTerminatingCommand();
        }

        public override string ToCommandString()
        {
            // Produces, for example, "CMD 1A|2F": the registered command string, a space, then the
            // stored handles.
            return string.Format("{0} {1}", this.CommandRegistration.CommandString, SelectedEtagenRaumHandles);
        }
    }

    /// <summary>
    /// Only the field marked DataMember is serialized, so the flag persists through its backing
    /// field.
    /// </summary>
    [DataContract]
    public class GeneriereHorizontaleBauteileOptionen : INotifyPropertyChanged
    {
        [DataMember]
        private bool _LoescheBestehendeBauteile;

        public bool LoescheBestehendeBauteile
        {
            get
            {
                return this._LoescheBestehendeBauteile;
            }
            set
            {
                this._LoescheBestehendeBauteile = value;
                this.OnPropertyChanged("LoescheBestehendeBauteile");
            }
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChangedEventHandler propertyChangedEvent = this.PropertyChanged;

            propertyChangedEvent?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
