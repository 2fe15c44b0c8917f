using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Extensions;
using Talrovel.Material.Articles;
using Talrovel.Core.Hydraulic.Heizung.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Extensions;

namespace Talrovel.Core.Hydraulic.Heizung
{
    /// <summary>
    /// Registers the heating trade once per process; the static constructor builds the single
    /// Gewerk instance that all callers share.
    /// </summary>
    public static class HeizungsGewerk
    {
        public static Gewerk Gewerk { get; }

        /// <summary>
        /// Runs once before the first access to Gewerk, so the trade is created and registered
        /// exactly once.
        /// </summary>
        static HeizungsGewerk()
        {
            // This version's trade holds its id, name and media (124's Gewerk); the media list and
            // the layer name list are paired by position.
            var heizungsGewerk = new Gewerk(
                "Heizung",
                "HZ",
                20,
                "Heizung",
                "Heizungs Rohrnetze bearbeiten",
                new[] { Medium.HeizwasserVorlauf, Medium.HeizwasserRücklauf, Medium.KaltwasserVorlauf, Medium.KaltwasserRücklauf },
                Medium.HeizwasserVorlauf,
                null,
                new[] { "Heizung Vorlauf", "Heizung Rücklauf", "Kälte Vorlauf", "Kälte Rücklauf" });

            Gewerk.AddGewerk(heizungsGewerk);
            Gewerk = heizungsGewerk;
        }
    }
}
