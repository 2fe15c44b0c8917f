using System;
using System.Runtime.CompilerServices;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Teigha.DatabaseServices;
using Teigha.Runtime;

namespace Talrovel.Studio.CadApi
{
	/// <summary>
	/// Abstract class that defines adapters that can convert CADGraphicObjects to the GraphicPrimitive and vice versa.
	/// </summary>
	public abstract class GraphicPrimitiveAdapter
	{
		#region Private fields

		private CadApplication _application;
		private GraphicPrimitive _graphicPrimitive;
		private Double _scaleFactor;

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the application.
		/// </summary>
		/// <value>The application.</value>
		public CadApplication Application
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._application; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this._application = value; }
		}

		/// <summary>
		/// Gets the graphic primitive.
		/// </summary>
		/// <value>The graphic primitive.</value>
		public GraphicPrimitive GraphicPrimitive
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._graphicPrimitive; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this._graphicPrimitive = value; }
		}

        /// <summary>
        /// Gets or sets the scale factor.
        /// Used to tamper with line type settings.
        /// </summary>
        /// <value>The scale factor.</value>
		public double ScaleFactor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._scaleFactor; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this._scaleFactor = value; }
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Gets the type of the object's CAD.
		/// </summary>
		/// <returns>the object type.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual CadObjectType GetCadObjectType()
		{
			return null;
		}


		/// <summary>
		/// Submits the specified document.
		/// </summary>
		/// <param name="document">The CAD document to whom the token is submitted for display.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SubmitTo(CadDocument document)
		{
		}

		/// <summary>
		/// Updates the specified document.
		/// </summary>
		/// <param name="document">The CAD document to whom the token is submitted for updating.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void UpdateTo(CadDocument document)
		{
		}

        /// <summary>
        /// Transfers the specified document.
        /// </summary>
        /// <param name="document">The CAD document to whom the token is submitted for transfer.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void TransferTo(CadDocument document)
        {
        }

        #endregion

        #region Protected Constructor

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected GraphicPrimitiveAdapter()
        {
        }

        #endregion
	}
}
