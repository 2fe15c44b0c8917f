/*
 * Base for the smart block drawing functions: it holds the fixed table of trades with their tag
 * lists and resolves the folders where blocks are kept. Subclasses pass the table, the entry for
 * their active trade and both folders to their dialogs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common.Installation;
using Talrovel.Common.Text;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.Ui.ViewModels.SmartBlock;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.SmartBlock
{
    public abstract class SmartBlockFunction : DrawingFunction
    {
        /// <summary>
        /// Each entry is keyed by the name of its GewerkId value, and the HH entry has an empty tag
        /// list. GetTradeData searches only this table, so a trade without an entry here cannot be
        /// used.
        /// </summary>
        protected readonly TradeData[] AvailableTrades = new[]
            {
                new TradeData(GewerkId.TW.ToString(), "Trinkwasser",
                    CreateTags(new[]
                    {
                        "PWC", "PWH", "PWH-C", "PWC-AB", "PWC-C", "NPW", "HYDR", "Zirkulationstechnik", "Spültechnik",
                        "Trinkwassererwärmungsanlage", "Sichern", "Ringleitung", "Beispielzeichnung"
                    })),
                new TradeData(GewerkId.HZ.ToString(), "Heizung",
                    CreateTags(new[]
                    {
                        "VL", "RL", "KVL", "KRL", "EH", "Schaltung", "Fußbodenheizung", "Heizkörper", "Verteiler",
                        "Regeleinrichtung", "Sicherungsarmaturen", "Beispielzeichnung", "Kältenetz"
                    })),
                new TradeData(GewerkId.AW.ToString(), "Abwasser",
                    CreateTags(new[]{
                        "Schmutzwasser", "Regenwasser", "Lüftung", "Mischwasser", "Notentwässerung", "Fett",
                        "Hebeanlage", "Abscheider", "Beispielzeichnung"
                    })),
                new TradeData(GewerkId.HH.ToString(), "Heizlast / Heiz- und Kühlflächen",
                    CreateTags(new string[]{})),
            };

        protected SmartBlockFunction(ICadEditor cadEditor) : base(cadEditor)
        {
        }

        public Func<string> GetCustomBlockDirectoryFunc { get; set; }

        /// <summary>
        /// When set, the delegate replaces the default shared custom folder; it is invoked on every
        /// read, so the path is never cached.
        /// </summary>
        public string CustomBlockDirectory
        {
            get
            {
                if (GetCustomBlockDirectoryFunc == null)
                {
                    return GetDefaultCustomBlockDirectory();
                }

                return GetCustomBlockDirectoryFunc();
            }
        }

        /// <summary>
        /// The block folder is per product: CommonDocuments\Talrovel\&lt;ProductId&gt;\Blöcke.
        /// </summary>
        public string BlockDirectory
        {
            get
            {
                // Recomputed on each read from the default installation's product id.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments), "Talrovel",
                    Installations.GetDefaultInstance().ProductId, "Blöcke");
            }
        }

        protected string GetDefaultCustomBlockDirectory()
        {
            return Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments), "Talrovel",
                "Custom", "Blöcke");
        }

        protected TradeData GetTradeData(GewerkId gewerkId)
        {
            // Single throws InvalidOperationException when no entry, or more than one, has an
            // OldId equal to the enum name.
            return AvailableTrades.Single(t => t.OldId == gewerkId.ToString());
        }

        private static Tag[] CreateTags(IEnumerable<string> tags)
        {
            return tags.Select(x => new Tag(x)).ToArray();
        }
    }
}
