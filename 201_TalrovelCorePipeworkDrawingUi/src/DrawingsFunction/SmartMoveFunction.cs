/*
 * Moves one entity at a time with a SmartMove strategy and repeats until the user cancels or a
 * move fails. GetUserInput fills the shared fields _selectedEntity, _selectedCadObject and
 * _selectedPoint, either from a pick-box or from the first preselected handle. SmartMove reads
 * those fields inside a CadTransaction that is committed only when the strategy succeeds. When
 * handles were preselected, SmartMove reports false after its single pass, so the loop in
 * ExecuteInternal ends after one move. The constructor sets IgnoreAutoUndo.
 */
using Teigha.Geometry;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.CadApi.Extensions;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.SmartFunctions.SmartMove;
using Talrovel.Core.EntityModel.SmartFunctions.SmartMove;
using System.Linq;
using Talrovel.Core.SmartPipe.Services;
using Talrovel.Core.BauteilLibrary.Contracts;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
	internal class SmartMoveFunction : DrawingFunction
	{
		private readonly string[] _entityHandles;
		/// <summary>
		/// Set from whether the array is non-null, so an empty array counts as preselected here,
		/// while GetUserInput treats it as no preselection and prompts the user.
		/// </summary>
		private readonly bool _hasPreselectedHandles = false;
		private CadGraphicObject _selectedCadObject;
		private CadEntity _selectedEntity;
		/// <summary>
		/// Null means no point was picked; SmartMove then falls back to the centre point of the CAD
		/// object.
		/// </summary>
		private Point3d? _selectedPoint;

		public SmartMoveFunction(ICadEditor cadEditor, string[] entityHandles = null) : base(cadEditor)
		{
			_entityHandles = entityHandles;
			this.IgnoreAutoUndo = true;
			_hasPreselectedHandles = entityHandles != null;
		}



		/// <summary>
		/// Returns false when the pick is cancelled, hits nothing, or hits an object with no entity
		/// behind it, or when the preselected handle has no entity or CAD object; ExecuteInternal
		/// then stops looping.
		/// </summary>
		private bool GetUserInput()
		{

			var entityRepo = Drawing.GetEntityRepository();

			if ((_entityHandles == null) || (!_entityHandles.Any()))
			{
				var result = CadEditor.UserActions.StartPickBoxSelection("Was verschieben?");
				if (result == null)
				{
					return false;
				}

				_selectedPoint = result.SelectedPoint;

				var cadObj = result.SelectedObject;

				if (cadObj == null)
				{
					return false;
				}

				_selectedEntity = entityRepo.GetEntity(cadObj.Handle);

				if (_selectedEntity == null)
				{
					return false;
				}
				_selectedCadObject = cadObj;
			}
			else
			{
				// Only the first preselected handle is used; any others are ignored.
				_selectedEntity = entityRepo.GetEntity(new CadHandle(_entityHandles.First()));
				if (_selectedEntity == null)
				{
					return false;
				}
				_selectedCadObject = _selectedEntity.GetCadObject();
				if (_selectedCadObject == null)
				{
					return false;
				}

				// Clearing the point makes SmartMove use the object's centre point for a
				// preselected entity.
				_selectedPoint = null;
			}
			return true;
		}

		private bool SmartMove()
		{

			using (var transaction = new CadTransaction(Drawing))
			{
				var success = false;
				var selectedLine = _selectedCadObject as CadLine;
				var selectedGasObj = _selectedEntity as RohrnetzEntity;

				if (!_selectedPoint.HasValue)
				{
					_selectedPoint = _selectedCadObject.CenterPoint;
				}

				SmartMoveStrategy strategy;
				if (_selectedEntity == null)
				{
					strategy = new SmartMoveNonEntityStrategy(CadEditor);
					success = strategy.Execute(_selectedCadObject, _selectedPoint);
				}
				else if (selectedLine != null)
				{
					// A CadLine object is moved with the Rohr strategy; entities of any other
					// shape reach one of the SmartMoveBauteilStrategy branches below.
					strategy = new SmartMoveRohrStrategy(CadEditor);
					success = strategy.Execute(_selectedEntity, _selectedPoint);
				}
				else if (selectedGasObj != null && selectedGasObj.IstInLeitungEindrehend)
				{
					strategy = new SmartMoveBauteilStrategy(CadEditor, false);
					success = strategy.Execute(_selectedEntity, _selectedPoint);

				}
				else if (selectedGasObj != null && !selectedGasObj.IstInLeitungEindrehend)
				{
					strategy = new SmartMoveBauteilStrategy(CadEditor, false);
					success = strategy.Execute(_selectedEntity, _selectedPoint);
				}

				else
				{
					strategy = new SmartMoveBauteilStrategy(CadEditor, false);
					success = strategy.Execute(_selectedEntity, _selectedPoint);
				}


				// Only a successful move is committed.
				if (success)
				{
					transaction.CommitTransaction();
				}

				// Reported as failure after the commit, so that a preselected entity is moved once
				// and the loop ends.
				if (_hasPreselectedHandles)
				{
					success = false;
				}

				return success;
			}
		}


		public override DrawingFunctionReturnValue ExecuteInternal()
		{
			bool success = false;

			// success stays true once any move has succeeded and the next pass stops the loop. For
			// example, two moves followed by Esc return Success, and Esc at the first pick returns
			// Cancel. With preselected handles SmartMove always returns false, so the result is
			// Cancel even when the move was committed.
			while (true)
			{
				if (!GetUserInput())
				{
					break;
				}

				if (!SmartMove())
				{
					break;
				}

				success = true;
			}

			return success ? DrawingFunctionReturnValue.Success : DrawingFunctionReturnValue.Cancel;
		}

	}
}
