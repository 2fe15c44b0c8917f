#region Using Directives

using System.Runtime.CompilerServices;
using Talrovel.Services;
using Teigha.DatabaseServices;

#endregion

namespace Talrovel.Studio.CadApi.GraphicPrimitives
{
    public abstract class CadLayer
    {
        #region Constants

        /// <summary>
        /// The id of the temporary talrovel layer that is assigned to new cad graphic objects before they are added to the cad document.
        /// </summary>
        public const string TalrovelTemporaryLayerId = "TalrovelTemporaryLayerId";

        #endregion

        #region Properties

        public abstract string LayerID { get; }
        public abstract CadFormat Format { get; set; }
        public abstract bool IsVisible { get; set; }
        public abstract bool IsLocked { get; set; }
        public abstract bool IsFrozen { get; set; }

        /// <summary>
        /// Gets a value indicating whether this is the active layer.
        /// </summary>
        /// <value><c>true</c> if active; otherwise, <c>false</c>.</value>
        public abstract bool IsActiveLayer { get; }

        #endregion

        #region Public Methods

        public abstract void Activate();

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected CadLayer()
        {
        }

        #endregion
    }
}
