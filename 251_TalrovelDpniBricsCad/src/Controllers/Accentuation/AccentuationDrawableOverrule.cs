/*
 * Draws selected entities with an overridden true colour and line weight. A single lazily created
 * instance is registered for every Entity class, and a dictionary keyed by handle string says
 * which entities to change. Setting items switches the global overruling flag on. Removing them
 * only drops the dictionary, and the flag is switched off by the next WorldDraw that finds no
 * dictionary.
 */
using System.Collections.Generic;
using Teigha.DatabaseServices;
using Teigha.GraphicsInterface;
using Teigha.Runtime;

namespace Talrovel.Dpni.BricsCad.Controllers.Accentuation
{
    public class AccentuationDrawableOverrule : DrawableOverrule
    {
        private Dictionary<string, AccentuationItem> _accentuationItems;

        private AccentuationDrawableOverrule() 
        {
            // Overruling stays off during registration, so nothing is redirected until items are
            // set.
            Overrule.Overruling = false;
            Overrule.AddOverrule(RXClass.GetClass(typeof(Entity)), this, true);
        }

        private static AccentuationDrawableOverrule _instance;
        public static void SetAccentuationItems(Dictionary<string, AccentuationItem> accentuationItems)
        {
            Instance.InstanceSetAccentuationItems(accentuationItems);
        }

        public static void RemoveAccentuationItems()
        {
            Instance.InstanceRemoveAccentuationItems();
        }

        /// <summary>
        /// Created on first use by either static method, and reused for the rest of the process.
        /// </summary>
        private static AccentuationDrawableOverrule Instance => _instance ?? (_instance = new AccentuationDrawableOverrule());

        private void InstanceSetAccentuationItems(Dictionary<string, AccentuationItem> accentuationItems)
        {
            _accentuationItems = accentuationItems;
            Overrule.Overruling = true;
        }

        private void InstanceRemoveAccentuationItems()
        {
            _accentuationItems = null;
        }

        public override bool WorldDraw(Drawable drawable, WorldDraw wd)
        {
            if (_accentuationItems == null)
            {
                // Overrule.Overruling is a static switch that affects every registered overrule,
                // not only this one.
                Overrule.Overruling = false;
                return base.WorldDraw(drawable, wd);
            }

            var entity = drawable as Entity;
            if (entity != null)
            {
                // Handle.ToString gives the hexadecimal handle, and dictionary keys must use the
                // same form to match.
                var handleString = entity.Handle.ToString();
                if (_accentuationItems.TryGetValue(handleString, out var accentuationInformation))
                {
                    // The traits are set before the base draw so the entity's own geometry is
                    // drawn with them; entities missing from the dictionary are drawn unchanged.
                    wd.SubEntityTraits.TrueColor = accentuationInformation.Color;
                    wd.SubEntityTraits.LineWeight = accentuationInformation.LineWeight;
                }
            }

            return base.WorldDraw(drawable, wd);
        }
    }
}
