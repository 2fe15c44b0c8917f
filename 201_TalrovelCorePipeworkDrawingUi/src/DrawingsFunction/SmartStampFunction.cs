/*
 * Runs EntityWipeOutKopierService repeatedly, each run in its own CadTransaction that is committed
 * after the run succeeds. The first run that returns false ends the function as Success, and that
 * run's transaction is left uncommitted.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.BauteilLibrary.Repositories;

using Talrovel.Core.EntityModel.Pipework.Services.WipeOut;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{

	internal class SmartStampFunction : DrawingFunction
	{


		public SmartStampFunction(ICadEditor cadEditor) : base(cadEditor)
		{
		}

		public override DrawingFunctionReturnValue ExecuteInternal()
		{

			var service = new EntityWipeOutKopierService(CadEditor);



			while (true)
			{
				using (var transaction = new CadTransaction(Drawing))
				{
					if (!service.Execute())
					{
						return DrawingFunctionReturnValue.Success;
					}


					transaction.CommitTransaction();
				}
			}

		}



	}

}
