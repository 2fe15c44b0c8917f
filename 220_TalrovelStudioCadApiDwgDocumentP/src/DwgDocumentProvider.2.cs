using System.Linq;
using System.Windows.Media;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.Documenthandling;
using Talrovel.Studio.CadApi.Extensions;
using Talrovel.Studio.CadApi.Utility;
using Talrovel.Util.FileNameUtils;
using Talrovel.Util.ObjectUtils;
using Talrovel.Studio.Engine;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Util;
using VectorDraw.Geometry;
using VectorDraw.WPF.Wrapper;
using DocumentStateType = Talrovel.Studio.Engine.DocumentModel.DocumentStateType;
using IDocument = Talrovel.Studio.Engine.DocumentModel.IDocument;
using System.Windows;
using TalrovelWps = Talrovel.Studio.CadApi.DwgDocumentProvider.Properties.Resources;

namespace Talrovel.Studio.CadApi.DwgDocumentProvider
{
	public class DwgDocumentProvider : DocumentTypeProvider
	{
		/// <summary>
		/// Erzeugt ein neues DwgDokument Objekt
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
		public override IDocument CreateDocument(string fileName)
		{
			return new DwgDocument {FileName = fileName, State = DocumentStateType.Loaded, InUse = false};
		}

      /// <summary>
      /// Try to generate a preview image from the file.
      /// </summary>
      /// <param name="fileName">Complete filename of the document</param>
      /// <returns></returns>
      public override ImageSource TryGetPreviewImage(string fileName)
      {
        return null;
      }

   }
}
