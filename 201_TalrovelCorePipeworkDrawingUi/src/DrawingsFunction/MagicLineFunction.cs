/*
 * Sets up the chained pipe drawing of the base class, loading MagicLineOptions from user data
 * instead of SmartPipeOptions. The drawing loop, layer choice, bevelling and automatic connection
 * all come from SmartPipeBaseFunction.
 */
using Teigha.Geometry;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public class MagicLineFunction : SmartPipeBaseFunction
    {
        #region Constructors

        public MagicLineFunction(ICadEditor cadEditor, GewerkId activeGewerkId,
            IComponentRepository bauteilRepository, IUserDataRepository userDataRepository)
            : base(cadEditor, activeGewerkId, bauteilRepository, userDataRepository)
        {
            // Options must be set here, before Execute, because the base class reads line type,
            // layer takeover and connection distances from it.
            this.Options = userDataRepository.LoadObject<MagicLineOptions>();
        }

        #endregion
    }
}
