/*
 * Provides the shared workflow for putting graphic objects into a drawing and getting them back
 * out. Add, Update and Transfer all go through GetAdapterAndPerformAction. That method asks the
 * drawing for an adapter at the current drawing scale, runs the submit, update or transfer step on
 * it, and then signals that the drawing changed. Lookups by handle, filter or layer are reduced to
 * the abstract batch methods or to the filter's own results, and derived classes supply the actual
 * erase, lookup and attribute access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.Exceptions;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.Repositories;

public abstract class CadObjectRepository : ICadObjectRepository
{
	protected readonly IDrawing Drawing;

	public abstract void Erase(CadHandle handle);

	public abstract void Erase(IEnumerable<CadHandle> handles);

	public abstract CadGraphicObject? TryGetCadObject(Point3d position);

	public abstract IEnumerable<CadGraphicObject?> TryGetCadObjects(IEnumerable<CadHandle> handles);

	public abstract void SetAttribute(CadBlockReference cadBlockReference, string tagText, string valueText);

	public abstract bool HasAttribute(CadBlockReference cadBlockReference, string tagText);

	public virtual GraphicPrimitiveAdapter? Add(GraphicPrimitive objectToDraw, bool validateDrawingObject = true)
	{
		// Locking on the instance serializes concurrent Add and Update calls on the same
		// repository.
		lock (this)
		{
			if (validateDrawingObject)
			{
				objectToDraw.Validate(Drawing);
			}
			return GetAdapterAndPerformAction(objectToDraw, delegate(GraphicPrimitiveAdapter adapter)
			{
				adapter.SubmitTo(Drawing);
			});
		}
	}

	public CadObjectRepository(IDrawing drawing)
	{
		Drawing = drawing;
	}

	public void Erase(CadGraphicObject graphicObject)
	{
		Erase(graphicObject.Handle);
	}

	public void Erase(CadFilter filter)
	{
		// The cast selects the batch Erase overload for the handles resolved by the filter.
		Erase((IEnumerable<CadHandle>)GetHandles(filter));
	}

	public CadGraphicObject GetCadObject(CadHandle handle)
	{
		CadGraphicObject cadGraphicObject = TryGetCadObject(handle);
		// A missing or unrecognised handle becomes an exception here, whereas TryGetCadObject
		// returns null.
		if (cadGraphicObject == null)
		{
			throw new InvalidCadHandleException($"Das Handle {handle} existiert nicht in der Zeichnung oder ist kein gültiges Talrovel CAD Objekt.\n (Wurde das Zeichnungsobjekt evtl. gelöscht?)");
		}
		return cadGraphicObject;
	}

	public virtual CadGraphicObjectCollection GetCadObjects(CadFilter filter)
	{
		return filter.Results;
	}

	public CadHandleCollection GetHandles(CadFilter filter)
	{
		return filter.ResultHandles;
	}

	public CadGraphicObject? TryGetCadObject(CadHandle handle)
	{
		if (handle == null)
		{
			return null;
		}
		// A null handle yields null. Otherwise the single handle is wrapped in a list and routed
		// through the abstract batch lookup.
		return TryGetCadObjects(new List<CadHandle> { handle }).FirstOrDefault();
	}

	public IEnumerable<CadGraphicObject?> TryGetCadObjects(IEnumerable<string> handles)
	{
		return TryGetCadObjects(from h in handles
			select new CadHandle(h));
	}

	public virtual void Update(CadGraphicObject objectToChange, bool validateDrawingObject = true)
	{
		lock (this)
		{
			if (validateDrawingObject)
			{
				objectToChange.Validate(Drawing);
			}
			// The returned adapter is discarded, and validation is skipped when the flag is false.
			GetAdapterAndPerformAction(objectToChange, delegate(GraphicPrimitiveAdapter adapter)
			{
				adapter.UpdateTo(Drawing);
			});
		}
	}

	public virtual void Transfer(GraphicPrimitive objectToTransfer)
	{
		// Unlike Add and Update, this runs without the lock and without validation.
		GetAdapterAndPerformAction(objectToTransfer, delegate(GraphicPrimitiveAdapter adapter)
		{
			adapter.TransferTo(Drawing);
		});
	}

	protected internal GraphicPrimitiveAdapter? GetAdapterAndPerformAction(GraphicPrimitive obj, Action<GraphicPrimitiveAdapter> action)
	{
		// When no adapter is found, the action is skipped, but OnDrawingChanged is still raised
		// and null is returned.
		GraphicPrimitiveAdapter graphicPrimitiveAdapter = Drawing.GetAdapter(obj, Drawing.DrawingInfo.DrawingScale);
		if (graphicPrimitiveAdapter != null)
		{
			// Cleared before every action, so the adapter's scale factor applies to the primitive.
			graphicPrimitiveAdapter.GraphicPrimitive.DoNotUseAdapterScaleFactor = false;
			action(graphicPrimitiveAdapter);
		}
		Drawing.OnDrawingChanged();
		return graphicPrimitiveAdapter;
	}

	public IEnumerable<CadGraphicObject?> GetCadObjects(params string[] searchedLayers)
	{
		CadFilter filter = Drawing.CreateFilter(searchedLayers);
		return GetCadObjects(filter);
	}

	public IEnumerable<T> GetCadObjects<T>(params string[] searchedLayers) where T : CadGraphicObject, ISupportsFiltering
	{
		CadFilter filter = Drawing.CreateFilter(searchedLayers);
		filter.AddObjectTypeFilter<T>();
		// OfType narrows the results to T and also drops null entries.
		return GetCadObjects(filter).OfType<T>();
	}

	public IEnumerable<CadGraphicObject?> GetCadObjects<T1, T2>(params string[] searchedLayers) where T1 : CadGraphicObject, ISupportsFiltering where T2 : CadGraphicObject, ISupportsFiltering
	{
		CadFilter filter = Drawing.CreateFilter(searchedLayers);
		filter.AddObjectTypeFilter<T1>();
		filter.AddObjectTypeFilter<T2>();
		// Adds both type filters but returns the untyped results.
		return GetCadObjects(filter);
	}
}
