/*
 * Makes the CAD document read-only while a derived perspective is active and restores the flag it
 * had before, on top of the drawing-setting handling of the base class.
 */
using System.Windows;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.Perspectives;

namespace Talrovel.Studio.CadApi.Perspectives
{
	/// <summary>
	/// Basisklasse für alle Perspektiven die CAD-Dokumente temporär auf ReadOnly setzen.
	/// </summary>
	public abstract class CadReadOnlyPerspective : DrawingSettingPerspective
	{
        /// <summary>
        /// Read-only flag as found at activation. Deactivation writes it back, so a document that
        /// was already read-only stays read-only.
        /// </summary>
        bool _isReadOnly;

		protected CadReadOnlyPerspective(IApplicationFolders applicationFolders,
										 ICadDocument cadDocument,
										 string drawingSettingToActivate = null)
			: base(applicationFolders, cadDocument, drawingSettingToActivate)
		{
				AddActivationBehavior(new ActivationBehavior(activationAction: altePerspektive =>
					{
                    _isReadOnly = cadDocument.IsReadOnly;
                    cadDocument.IsReadOnly = true;
					}, deactivationAction: neuePerspektive =>
					{
                        cadDocument.IsReadOnly = _isReadOnly;
                    }));
		}
	}
}
