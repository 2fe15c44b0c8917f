/*
 * Lets the user pick objects and connects the selected pipe segments to the selected network
 * components in one step. The connection options are read from user data when the function is
 * built and are written back after a successful run.
 */
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Core.EntityModel.Pipework.Entities;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    /// <summary>
    /// Verbindet zwei Objekte miteinander
    /// </summary>
    public class ConnectComponentsFunction : IDrawingFunction
    {
        #region Private Fields

        private readonly ICadEditor _cadEditor;
        private readonly IComponentRepository _bauteilRepository;
        private readonly IUserDataRepository _userDataRepository;

        #endregion

        #region Constructors

        public ConnectComponentsFunction(ICadEditor cadEditor, IComponentRepository bauteilRepository,
            IUserDataRepository userDataRepository)
        {
            _cadEditor = cadEditor;
            _bauteilRepository = bauteilRepository;
            _userDataRepository = userDataRepository;
            // Loading here means the options object already exists when a caller reads Options. It
            // can be shown or edited before Execute, and that same instance is then used and
            // saved.
            this.Options = _userDataRepository.LoadObject<BauteilAnbindungsOptionen>();
        }

        #endregion

        #region IDrawingFunction Members

        public object Options { get; }

        public DrawingFunctionReturnValue Execute()
        {
            try
            {
                var handles = _cadEditor.GetUserSelection("Anzubindende Objekte wählen");

                // Selected handles are looked up as strings. ToArray runs the query once, so both
                // type filters below work on the same set.
                var entities = _cadEditor.Drawing.GetEntityRepository()
                    .GetEntities(handles.Select(h => h.ToString()))
                    .ToArray();

                var netzEntities = entities.OfType<RohrnetzEntity>().ToArray();
                var segmentEntities = entities.OfType<RohrsegmentEntity>().ToList();

                var connectionService = new BauteilAnbindungsService();
                connectionService.ErstelleAnbindungen(netzEntities, segmentEntities, _cadEditor.Drawing,
                    (BauteilAnbindungsOptionen)this.Options, _bauteilRepository);
                // Saving sits inside the try, so options are written back only when connecting
                // succeeds.
                _userDataRepository.SaveObject(this.Options);
            }
            catch
            {
                // Any exception from selection, lookup, connection or saving is swallowed and
                // reported only as Error.
                return DrawingFunctionReturnValue.Error;
            }
            return DrawingFunctionReturnValue.Success;
        }

        #endregion
    }
}
