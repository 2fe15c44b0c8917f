using System.Collections.Generic;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.Engine.Resolver;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.SymbolLibrary
{
	/// <summary>
	/// The symbol library of the hydraulic CAD commands: the components of the component repository that the Studio
	/// registers, and the entities and blocks of their symbols, built by the pipework entity model's library in this
	/// library's DIN or comfort mode.
	/// </summary>
	public class BauteilLibrary : IBauteilLibrary
	{
		private static BauteilLibrary _instance;

		public static BauteilLibrary Instance => _instance ?? (_instance = new BauteilLibrary());

		/// <summary>
		/// Whether the DIN graphics of the symbols are drawn instead of the comfort graphics.
		/// </summary>
		public bool DinMode { get; set; }

		public IEnumerable<IComponent> Bauteile => Repository.Components;

		private static IComponentRepository Repository => ServiceLocator.Resolve<IComponentRepository>();

		/// <summary>
		/// The component with this id, or null if the library has none.
		/// </summary>
		public IComponent TryGetSymbol(ComponentId componentId) => Repository.TryGetComponent(componentId);

		/// <summary>
		/// The component with this id; the repository throws if it has none.
		/// </summary>
		public IComponent GetSymbol(ComponentId componentId) => Repository.GetComponent(componentId);

		public CadEntity CreateEntity(IComponent symbol, IDrawing drawing, DrawingType drawingType) =>
			Core.EntityModel.Pipework.BauteilLibrary.Instance.CreateEntity(symbol, drawing, drawingType, DinMode);

		/// <summary>
		/// A reference at the origin, on the given layer, to the symbol's block of the drawing's type.
		/// </summary>
		public CadBlockReference GetCadBlockReference(IComponent symbol, string insertionLayer, IDrawing drawing) =>
			GetCadBlockReference(symbol, insertionLayer, drawing, DinMode);

		/// <summary>
		/// The same, with the symbol's DIN or comfort graphics as asked, whatever this library's mode.
		/// </summary>
		public CadBlockReference GetCadBlockReference(IComponent symbol, string insertionLayer, IDrawing drawing, bool dinMode) =>
			new CadBlockReference(Core.EntityModel.Pipework.BauteilLibrary.Instance.GetCadBlock(symbol, insertionLayer, drawing, dinMode), Point3d.Origin, 1) { LayerID = insertionLayer };

		public TEntitySymbol CreateCadSymbol<TEntitySymbol, TEntity>(ComponentId componentId, IDrawing drawing, string insertionLayer, Point3d position)
			where TEntitySymbol : CadSymbol<TEntity>, new()
			where TEntity : CadEntity, new() =>
			Core.EntityModel.Pipework.BauteilLibrary.Instance.CreateCadSymbol<TEntitySymbol, TEntity>(Repository, componentId, drawing, insertionLayer, position, DinMode);
	}
}
