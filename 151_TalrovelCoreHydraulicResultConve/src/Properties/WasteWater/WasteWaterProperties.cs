/*
 * Extracts properties from a hydraulic design result that must be a waste-water result, building
 * on PropertiesBase. The constructor casts the given result and copies all its pipe sections into
 * an array once. Derived code can then map a fitting to the section that contains it by scanning
 * that array.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;
using System.Linq;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.Properties.WasteWater
{
    internal class WasteWaterProperties
        : Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.Properties.Pw.PropertiesBase
    {
        protected Talrovel.Core.Hydraulic.Abwasser.Model.IAbwasserAuslegungsErgebnis AbwasserAuslegungsErgebnis;

        protected readonly Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken.AbwasserTeilstrecke[] AbwasserTeilstrecken;

        public WasteWaterProperties(Talrovel.Core.Hydraulic.Model.IAuslegungsErgebnis ergebnis)
        {
            // Any result that is not an IAbwasserAuslegungsErgebnis, including null, makes the
            // cast yield null and the constructor throw.
            AbwasserAuslegungsErgebnis = ergebnis as Talrovel.Core.Hydraulic.Abwasser.Model.IAbwasserAuslegungsErgebnis;
            if (AbwasserAuslegungsErgebnis == null)
            {
                throw new System.NotImplementedException();
            }
            else
            {
                // ToArray enumerates the sections once, so each later lookup reuses the same
                // array.
                AbwasserTeilstrecken = AbwasserAuslegungsErgebnis.AlleTeilstrecken.ToArray();
            }
        }

        protected Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke TryGetTeilstreckeVonEinbauteil(Talrovel.Core.PipeNetwork.Model.Bauteile.Einbauteil einbauteil)
        {
            // Flattens sections into section–fitting pairs, matches the fitting with ==, and
            // returns the first match in array order, or null if no section holds it.
            return AbwasserTeilstrecken.SelectMany((Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken.AbwasserTeilstrecke teilstrecke) => teilstrecke.Einbauteile, (Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken.AbwasserTeilstrecke teilstrecke, Talrovel.Core.PipeNetwork.Model.Bauteile.Einbauteil bauteil) => new
            {
                teilstrecke = teilstrecke,
                bauteil = bauteil
            }).Where(a => a.bauteil == einbauteil).Select(a => a.teilstrecke).FirstOrDefault();
        }
    }
}
