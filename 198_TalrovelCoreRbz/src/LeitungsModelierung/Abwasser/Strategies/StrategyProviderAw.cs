/*
 * Maps a layer id to the concrete strategy for each step of the Abwasser chain. Every Try method
 * switches on the same two ids, "SW" and "FT", builds an Sw or a Fett class from its arguments,
 * and returns null for any other id. GetGewerkLayers supplies the ids that
 * AbwasserLeitungsModelierer iterates, so a layer id listed there must also be handled by every
 * Try method here or its strategies come back null. Each call creates new instances, so no
 * strategy object is shared between layers or calls.
 */
using System.Collections.Generic;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Base;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Strategies
{
    public class StrategyProviderAw
    {
        /// <summary>
        /// Returns the upper, on-floor and plain Einzel strategies in that order, which is the
        /// order the modeler processes them; the layer id is passed on to each constructor.
        /// </summary>
        public static List<EinzelAnschlussStrategyBase> TryGetEinzelanschlussStrategies(RbzConfig rbzConfig, string gewerkLayerId, List<RbzMessage> messages)
        {
            switch (gewerkLayerId)
            {
                case "SW":
                {
                    var upper = new SwUpperStrategy(rbzConfig, gewerkLayerId, messages);
                    var onFloor = new SwOnFloorStrategy(rbzConfig, gewerkLayerId, messages);
                    var single = new SwEinzelAnschlussStrategy(rbzConfig, gewerkLayerId, messages);

                    return new List<EinzelAnschlussStrategyBase>()
                    {
                        upper,onFloor,single
                    };
                }
                case "FT":
                {
                    var upper = new FettUpperStrategy(rbzConfig, gewerkLayerId, messages);
                    var onFloor = new FettOnFloorStrategy(rbzConfig, gewerkLayerId, messages);
                    var single = new FettEinzelAnschlussStrategy(rbzConfig, gewerkLayerId, messages);

                    return new List<EinzelAnschlussStrategyBase>()
                    {
                        upper,onFloor,single
                    };
                }
            }

            return null;
        }

        /// <summary>
        /// Collective strategies need no room, and their IsValidStrategy is true for both ids.
        /// </summary>
        public static ISammelAnschlussStrategy TryGetSammelAnschlussStrategy(RbzConfig rbzConfig, string gewerkLayerId, List<RbzMessage> messages)
        {
            switch (gewerkLayerId)
            {
                case "SW": return new SwSammelAnschlussStrategy(rbzConfig, messages);
                case "FT": return new FettSammelAnschlussStrategy(rbzConfig, messages);
            }

            return null;
        }

        /// <summary>
        /// The room is passed in because the returned strategy's IsValidStrategy checks it for
        /// Dend_Ft-accepting components.
        /// </summary>
        public static IVerzugStrategy TryGetVerzugsAnschlussStrategy(CntRoom cntRoom,       RbzConfig rbzConfig, string gewerkLayerId, List<RbzMessage> messages)
        {
            switch (gewerkLayerId)
            {
                case "SW": return new SwVerzugsAnschlussStrategy(cntRoom, rbzConfig, messages);
                case "FT": return new FettVerzugsAnschlussStrategy(cntRoom, rbzConfig, messages);
            }

            return null;
        }

        public static IVerzugSammelAnschlussStrategy TryGetVerzugSammelStrategy(CntRoom cntRoom, RbzConfig rbzConfig, string gewerkLayerId, List<RbzMessage> messages)
        {
            switch (gewerkLayerId)
            {
                case "SW": return new SwVerzugsSammelStrategy(cntRoom, rbzConfig, messages);
                case "FT": return new FettVerzugsSammelStrategy(cntRoom, rbzConfig, messages);
            }

            return null;
        }

        /// <summary>
        /// The room decides validity here as well. The Sw and Fett checks are complementary, so for
        /// a given room only one of the two reports valid.
        /// </summary>
        public static IStrangStrategy TryGetStrangStrategy(CntRoom cntRoom, RbzConfig rbzConfig, string gewerkLayerId, List<RbzMessage> messages)
        {
            switch (gewerkLayerId)
            {
                case "SW": return new SwStrangStrategy(cntRoom, rbzConfig, messages);
                case "FT": return new FettStrangStrategy(cntRoom, rbzConfig, messages);
            }

            return null;
        }

        /// <summary>
        /// Both ids get a DirekteNebenlüftung variant, differing only in bound layer and validity
        /// check.
        /// </summary>
        public static IStrangVerbindungsStrategy TryGetStrangVerbindungsStrategie(CntRoom cntRoom, RbzConfig rbzConfig, string gewerkLayerId, List<RbzMessage> messages)
        {
            switch (gewerkLayerId)
            {
                case "SW": return new SwDirekteNebenlüftungStrangVerbindungsStrategy(cntRoom, rbzConfig, messages);
                case "FT": return new FettDirekteNebenlüftungStrangVerbindungsStrategy(cntRoom, rbzConfig, messages);
            }

            return null;
        }

        /// <summary>
        /// For GewerkId.AW this returns "FT" before "SW", so Fett strategies are processed before
        /// Sw strategies; any id without a case returns null.
        /// </summary>
        public static List<string> GetGewerkLayers(GewerkId gewerkId)
        {
            switch (gewerkId)
            {
                case GewerkId.TW:
                {
                    return new List<string> { "TW,WW,TWZ" };
                }
                case GewerkId.AW:
                {
                    return new List<string> { "FT", "SW" };
                }
            }

            return null;
        }
    }
}
