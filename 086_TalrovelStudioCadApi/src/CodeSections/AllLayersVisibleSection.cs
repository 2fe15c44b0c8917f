/*
 * Makes every layer visible, unlocked and unfrozen for the life of a using block, then writes each
 * layer's earlier flags back on Dispose. Both the change and the restore run inside an
 * IgnoreCadDocumentModificationsSection, so the static block-modify flag is set while layer flags
 * are written.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using System;
using System.Runtime.CompilerServices;
using System.Linq;
using System.Collections.Generic;

namespace Talrovel.Studio.CadApi.CodeSections
{
    public class AllLayersVisibleSection : IDisposable
    {
        readonly List<LayerState> _oldLayersStates;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AllLayersVisibleSection(CadDocument cadDocument)
        {
            using (new IgnoreCadDocumentModificationsSection(cadDocument))
            {
                // ToList takes the snapshot now, before the loop below changes the flags; a lazy
                // query would read the already-changed values.
                _oldLayersStates = cadDocument.CadLayerRepository.Select(x => new LayerState()
                {
                    CadLayer = x,
                    IsFrozen = x.IsFrozen,
                    IsLocked = x.IsLocked,
                    IsVisible = x.IsVisible,
                }).ToList();

                foreach (var cadLayer in cadDocument.CadLayerRepository)
                {
                    cadLayer.IsVisible = true;
					cadLayer.IsLocked = false;
					cadLayer.IsFrozen = false;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // The document is reached through the first saved layer, so First throws if the
            // repository held no layers when the section was created.
            using (new IgnoreCadDocumentModificationsSection(_oldLayersStates.First().CadLayer.CadDocument))
            {
                foreach (var layerState in _oldLayersStates)
                {
                    layerState.CadLayer.IsVisible = layerState.IsVisible;
                    layerState.CadLayer.IsLocked = layerState.IsLocked;
                    layerState.CadLayer.IsFrozen = layerState.IsFrozen;
                }
            }
        }

        /// <summary>
        /// Holds one layer's three flags as they were before the section changed them.
        /// </summary>
        class LayerState
        {
            public CadLayer CadLayer { get; set; }
            public bool IsVisible { get; set; }
            public bool IsLocked { get; set; }
            public bool IsFrozen { get; set; }
        }
    }
}
