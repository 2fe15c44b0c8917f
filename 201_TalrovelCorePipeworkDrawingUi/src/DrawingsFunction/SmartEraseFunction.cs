/*
 * Erases drawing entities by calling each entity's own SmartErase, using handles passed to the
 * constructor or, if none are passed, handles the user selects. The constructor loads
 * SmartEraseOptions from the user data repository into the base Options, and the private property
 * casts them back for every erase call. ExecuteInternal turns the handles into entities, returns
 * Cancel when none resolve, and otherwise erases all entities that are not RohrnetzEntity first
 * and the RohrnetzEntity ones last, each with the default component repository.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.BauteilLibrary.Contracts;
using System.Linq;
using Talrovel.Core.EntityModel.Options;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
	public class SmartEraseFunction : DrawingFunction
	{
		private readonly GewerkId _activeGewerkId;
		private readonly string[] _entityHandles;
		private readonly IUserDataRepository _userDataRepository;

		public SmartEraseFunction(ICadEditor cadEditor, GewerkId activeGewerkId, IUserDataRepository userDataRepository, string[] entityHandles) : base(cadEditor)
		{
			_activeGewerkId = activeGewerkId;
			_userDataRepository = userDataRepository;
			_entityHandles = entityHandles;
			// The options live in the base Options property; if another type is assigned there
			// later, the SmartEraseOptions cast yields null.
			this.Options = userDataRepository.LoadObject<SmartEraseOptions>();
		}

		private SmartEraseOptions SmartEraseOptions
		{
			get { return Options as SmartEraseOptions; }
		}

		public override DrawingFunctionReturnValue ExecuteInternal()
		{
			var entityRepo = Drawing.GetEntityRepository();
			CadHandleCollection handlesCollection = null;

			// A null array and an empty array are treated alike: both switch to interactive
			// multi-selection.
			if ((_entityHandles == null) || (!_entityHandles.Any()))
			{
				handlesCollection = CadEditor.UserActions.StartMultipleSelection("Was löschen ? ... (Enter)");
			}
			else
			{
				handlesCollection = new CadHandleCollection(Drawing) { _entityHandles.Select(h => new CadHandle(h)) };
			}

			var entities = entityRepo.GetEntities(handlesCollection.Select(h => h.ToString())).ToArray();
			// An empty result, such as a selection of objects with no entity behind them, ends the
			// function as Cancel without erasing anything.
			if (!entities.Any())
			{
				return DrawingFunctionReturnValue.Cancel;
			}
			var gasEntities =
				entities.OfType<EntityModel.Pipework.Entities.RohrnetzEntity>().ToArray();

			// Except uses set semantics, so a duplicate entity is erased only once here, and
			// ToArray takes a snapshot before any erase runs.
			foreach (var obj in entities.Except(gasEntities).ToArray())
			{
				if (obj != null)
				{
					obj.SmartErase(SmartEraseOptions, Talrovel.Core.BauteilLibrary.Repositories.ComponentRepository.DefaultInstance);
				}
			}

			// RohrnetzEntity objects are erased only after every other selected entity.
			foreach (var gasEntity in gasEntities)
			{
				if (gasEntity != null)
				{
					gasEntity.SmartErase(SmartEraseOptions, Talrovel.Core.BauteilLibrary.Repositories.ComponentRepository.DefaultInstance);
				}
			}

			return DrawingFunctionReturnValue.Success;
		}
	}
}
