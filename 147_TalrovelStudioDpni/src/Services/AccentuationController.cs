/*
 * Turns a map of component ids to highlight types into colored CAD accentuations, replacing
 * whatever was accentuated before. A delegate given at construction decides, on each call, whether
 * Level1 entries are shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Talrovel.Core.CadApi.Services;
using Talrovel.Core.Dpni.Contracts;

namespace Talrovel.Studio.Dpni.Services
{
    class AccentuationController
    {
        #region Felder

        /// <summary>
        /// Asked once per HighlightComponents call; false hides every Level1 entry.
        /// </summary>
        private readonly Func<bool> _canSelectFließwege;
        private readonly ICadAccentuationService _cadAccentuationService;

        #endregion Felder

        #region Konstruktor

        public AccentuationController(
            ICadAccentuationService cadAccentuationService,
            Func<bool> canSelectFließwege)
        {
            _canSelectFließwege = canSelectFließwege;
            _cadAccentuationService = cadAccentuationService;
        }

        #endregion Konstruktor

        #region Methoden

        public void HighlightComponents(IReadOnlyDictionary<string, HighlightType> highlightedComponents)
        {
            // Clearing comes first and also runs for a null map, so passing null removes all
            // accentuations.
            _cadAccentuationService.RemoveAccentuations(true);

            if (highlightedComponents != null)
            {
                var canSelectFließwege = _canSelectFließwege();
                // Example: {a: Level1, b: Level2} with the delegate returning false yields only b,
                // in DodgerBlue.
                var accentuations = highlightedComponents

                    //Fließweg separat hervorheben, je nachdem ob frei wählbar ist oder nicht
                    .Where(c => c.Value != HighlightType.Level1 || canSelectFließwege)
                    .Select(kv => new KeyValuePair<string, Color>(kv.Key, Convert(kv.Value)))
                    .ToArray();

                _cadAccentuationService.Accentuate(accentuations, SelectionThickness.Large, 0, true);
            }
        }

        private static Color Convert(HighlightType ht)
        {
            switch (ht)
            {
                case HighlightType.Level1:
                    return Colors.Orange;

                case HighlightType.Level2:
                    return Colors.DodgerBlue;

                case HighlightType.Level3:
                    return Colors.Magenta;

                case HighlightType.GrayedOut:
                    return Colors.DarkGray;

                default:
                    // Because Convert runs inside ToArray, an unmapped type throws after the old
                    // accentuations were already removed, leaving nothing accentuated.
                    throw new ArgumentOutOfRangeException("ht", ht, null);
            }
        }

        #endregion Methoden
    }
}
