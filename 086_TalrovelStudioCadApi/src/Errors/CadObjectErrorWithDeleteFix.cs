using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Studio.CadApi.Errors
{
	/// <summary>
	/// Represents a CAD object error that provides delete fix function
	/// </summary>
    public class CadObjectErrorWithDeleteFix: CadObjectError
    {
        public CadObjectErrorWithDeleteFix(CadDocument cadDocument, CadHandle handle, string errorMessage)
            : base(cadDocument, handle, errorMessage)
        {
        }

        /// <summary>
        /// Erases all CAD objects fetched by the CAD filter
        /// </summary>
        private void EraseCadObjects() 
        {
			IList<CadGraphicObject> cadElements = CadDocument.Repository.GetCadObjects(new CadFilter(Handle)).ToList();

            foreach (var obj in cadElements)
            {
                if (obj.CallExternalAction != null)
                    obj.CallExternalAction(this, new CallExternalActionEventArgs(CallActionType.DeleteSingleObject));
            }
        }
    }
}
