/*
 * Carries a verification error message together with the CAD document and the handle of the object
 * it refers to, passing the text to the Message base. Both references are set once in the
 * constructor and stay fixed afterwards, because their setters are private.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.Services.MessageLogger;

namespace Talrovel.Studio.CadApi.Errors
{
	/// <summary>
	/// Represents an error that occured while verifying CAD object
	/// </summary>
	public class CadObjectError : Message
	{
		#region Members

		#region Private

		private CadHandle _Handle;
		private CadDocument _CadDocument;

		#endregion
		#endregion


		#region Constructors(s)

		public CadObjectError(CadDocument cadDocument, CadHandle handle, string errorMessage)
			: base(errorMessage)
		{
			Handle = handle;
			CadDocument = cadDocument;
		}

		#endregion

		#region Properties

		public CadHandle Handle
		{
			get { return _Handle; }
			private set { _Handle = value; }
		}

		public CadDocument CadDocument
		{
			get { return _CadDocument; }
			private set { _CadDocument = value; }
		}

		#endregion

		#region Public Interface

		public override void OnMessageClick(object sender)
		{
		}

		#endregion Public Interface
	}
}
