/*
 * Provides the plain chained pipe command by loading SmartPipeOptions from user data. The base
 * class does all drawing, layer choice, bevelling and automatic connection.
 */
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public class SmartPipeFunction : SmartPipeBaseFunction
    {
        #region Constructors

        public SmartPipeFunction(ICadEditor cadEditor, GewerkId activeGewerkId, 
            IComponentRepository bauteilRepository, IUserDataRepository userDataRepository)
            : base(cadEditor, activeGewerkId, bauteilRepository, userDataRepository)
        {
            // Execute saves this same object back to user data once the drawing loop ends.
            this.Options = userDataRepository.LoadObject<SmartPipeOptions>();
        }

        #endregion
    }
}
