/*
 * Makes another layer active for the span of a using block, then restores the earlier one. The
 * constructor records the current active layer id and the repository's Bulk flag. If the requested
 * layer differs, it binds the editing request context, sets Bulk and activates the temporary
 * layer. Dispose undoes those steps only in that same case. When the requested layer is already
 * active, neither side touches anything.
 */
using System;
using System.Runtime.CompilerServices;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine;

namespace Talrovel.Studio.CadApi.CodeSections
{
    public class ActiveLayerChangedSection : IDisposable
    {
        readonly string _oldActiveLayerName;
        readonly bool _oldLayerToInsertLockMode;
		readonly CadDocument _cadDocument;
        readonly string _layerNameToInsert;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActiveLayerChangedSection(CadDocument cadDocument, string tempActiveLayer)
        {
			_cadDocument = cadDocument;

            _oldActiveLayerName = _cadDocument.CadLayerRepository.GetActiveLayer().LayerId;
            _oldLayerToInsertLockMode = _cadDocument.CadLayerRepository.Bulk;
            _layerNameToInsert = tempActiveLayer;

            // Ordinal string comparison; the same test is repeated in Dispose, so both sides agree
            // on whether anything was changed.
            if (_oldActiveLayerName != _layerNameToInsert)
            {
                EditingContext.BindWith(CadDocument.CadLayerRepositoryRequestContext, cadDocument.CadLayerRepository,
                    true);
                _cadDocument.CadLayerRepository.Bulk = true;
                _cadDocument.CadLayerRepository.ActivateLayer(_layerNameToInsert);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            if (_oldActiveLayerName != _layerNameToInsert)
            {
                // The old layer is reactivated before Bulk is restored, so the switch back still
                // happens while Bulk is set.
                _cadDocument.CadLayerRepository.ActivateLayer(_oldActiveLayerName);
                _cadDocument.CadLayerRepository.Bulk = _oldLayerToInsertLockMode;
                // Rebinds the request context with the layer repository reached through the block
                // repository's document, passing that repository's current Bulk value.
                EditingContext.BindWith(CadDocument.CadLayerRepositoryRequestContext,
                    _cadDocument.CadBlockRepository.CadDocument.CadLayerRepository,
                    _cadDocument.CadBlockRepository.CadDocument.CadLayerRepository.Bulk);
            }
        }
    }
}
