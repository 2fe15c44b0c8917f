/*
 * The SmartErase command loads its options from the application repository when it starts and
 * saves them back when it ends, so option values carry over between runs. Input asks the user to
 * pick one entity. If none is picked, execution asks for a multi-selection instead and handles
 * each selected entity except Subsequent wrappers. All of this runs inside a GcDispose scope.
 */
using Talrovel.Services.DeveloperExceptionManager;
using Talrovel.Services.Persistence;
using Talrovel.Services.UserInterface;
using Talrovel.Studio.EntityModel.Remove;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.EntityModel.Commands
{
    [CommandRegistration("SmartErase")]
    public class SmartEraseEntityCommand : CadEntityCommand
    {
        private readonly IApplicationRepository _applicationRepository;

        public SmartEraseEntityCommand(IApplicationRepository applicationRepository)
        {
            _applicationRepository = applicationRepository;

        }

        public SmartEraseOptions CommandOptions { get; set; }

        public override void OnStartingCommand()
        {
            // When nothing has been stored yet, a fresh instance with all three flags set to true
            // is used.
            CommandOptions = _applicationRepository.Deserialize<SmartEraseOptions>() ?? new SmartEraseOptions();
        }

        public override void OnTerminatingCommand()
        {
            // Writes back whatever CommandOptions holds at the end, so changes made while the
            // command runs are kept.
            _applicationRepository.Serialize(CommandOptions);
        }


        public override void GetUserInput(ref bool Cancel)
        {

            // Replaces any preset CurrentEntity. A null result sends execution into the
            // multi-selection branch.
            CurrentEntity = EntityRepository.StartSelectEntity<CadEntity>("Objekt wählen");
        }

        public override void ExecuteNonInteractive()
        {
            using (new GcDispose())
            {

                if (CurrentEntity != null)
                {

                    SmartErase(CurrentEntity);
                }
                else {
                    using (new BlockDispose(1))
                    {
                        foreach (CadEntity entity in EntityRepository.StartSelectEntities("Bauteile/Leitungen selektieren:"))
                        {
                            if (entity is Subsequent<CadEntity>)
                                continue;
                            
                            SmartErase(entity);
                        }
                    }
                }


            }
        }

        private void SmartErase(CadEntity entity)
        {
        }
     }

    /// <summary>
    /// The persisted SmartErase settings, each of which defaults to true.
    /// </summary>
    public class SmartEraseOptions
    {
        public bool SchliesseLeitungsLücken { get; set; } = true;

        public bool LöscheStichleitungen { get; set; } = true;

        public bool LöscheNurAutomatischEingebauteBauteile { get; set; } = true;
    }
}
