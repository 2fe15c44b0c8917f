using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.Studio.CadApi
{
	/// <summary>
	/// Absrtact class that provides access to all general CAD setup information.
	/// </summary>
	public abstract class CadDocumentProperties : INotifyPropertyChanged
	{
		#region Private fields

		private Talrovel.Studio.CadApi.DocumentHandling.CadDocument _document;
		private PropertyChangedEventHandler _propertyChanged;

		#endregion

		#region Protected Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="CadDocumentProperties"/> class.
		/// </summary>
		/// <param name="document">The CAD document.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected CadDocumentProperties(Talrovel.Studio.CadApi.DocumentHandling.CadDocument document)
		{
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets the document.
		/// </summary>
		/// <value>The document.</value>
		public Talrovel.Studio.CadApi.DocumentHandling.CadDocument Document
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._document; }
			[MethodImpl(MethodImplOptions.NoInlining)]
            private set { this._document = value; }
		}

		/// <summary>
		/// Gets or sets the X direction distance of the grid.
		/// </summary>
		/// <value>The X direction distance of the grid.</value>
		public abstract double GridSpaceX { get; set; }

		/// <summary>
		/// Gets or sets the Y direction distance of the grid.
		/// </summary>
		/// <value>The Y direction distance of the grid.</value>
		public abstract double GridSpaceY { get; set; }

		/// <summary>
		/// Gets or sets the X direction distance of the cursor movement snaps.
		///  </summary>
		/// <value>The X direction distance.</value>
		public abstract double SnapSpaceX { get; set; }

		/// <summary>
		///  Gets or sets the Y direction distance of the cursor movement snaps.
		///  </summary>
		/// <value>The Y direction distance.</value>
		public abstract double SnapSpaceY { get; set; }

		/// <summary>
		/// Gets or sets the value whether the positioning via the snaping; i.e
		/// the forcing of the cursor on specified intervals is turned on.
		/// </summary>
		/// <value><c>true</c> if [snap mode]; otherwise, <c>false</c>.</value>
		public abstract bool SnapMode { get; set; }

		/// <summary>
		/// Gets or sets the scale for the display of linetypes.
		/// </summary>
		/// <value>The line type scale.</value>
		public abstract double LineTypeScale { get; set; }

		/// <summary>
		/// Gets a value indicating whether this instance is command active.
		/// </summary>
		/// <value><c>true</c> if this instance is command active; otherwise, <c>false</c>.</value>
		public abstract bool IsCommandActive { get; }

		/// <summary>
		/// Gets or sets a value indicating whether [draw hatch boundary].
		/// </summary>
		/// <value><c>true</c> if [draw hatch boundary]; otherwise, <c>false</c>.</value>
		public abstract bool DrawHatchBoundary { get; set; }

		/// <summary>
		/// Gets or sets the bounding box of the drawing area.
		/// </summary>
		/// <value>The limits.</value>
		public abstract Talrovel.Studio.CadApi.GraphicPrimitives.BoundingBox Limits { get; set; }

		#endregion

		#region Protected Properties

		/// <summary>
		/// Gets or sets the <see cref="E:System.ComponentModel.INotifyPropertyChanged.PropertyChanged" /> event.
		/// </summary>
		/// <value>The <see cref="E:System.ComponentModel.INotifyPropertyChanged.PropertyChanged" /> event changed.</value>
		public event PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
			}
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Ons the property changed.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void OnPropertyChanged(string propertyName)
		{
		}

		#endregion
	}
}
