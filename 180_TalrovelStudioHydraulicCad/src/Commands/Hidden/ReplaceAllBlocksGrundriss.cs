/*
 * A hidden variant of ReplaceAllBlocks for floor plans. It excludes six STRANG_ symbol ids by
 * overriding IsValidSymbolId.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.Engine.CommandModel;
using System.Collections.Generic;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden
{
    [CommandRegistration("ReplaceAllBlocksGr", Hidden = true)]
    internal class ReplaceAllBlocksGrundriss : ReplaceAllBlocks
    {
        private readonly HashSet<string> _symbolsToIgnore = new HashSet<string>
        {
            "STRANG_AO",
            "STRANG_AU",
            "STRANG_DO",
            "STRANG_DU",
            "STRANG_EO",
            "STRANG_EU",
        };
        public ReplaceAllBlocksGrundriss(IMessageCollection messageCollection) : base(messageCollection)
        {
        }
        /// <summary>
        /// The HashSet uses the default string comparer, so only exact, case-sensitive matches are
        /// excluded.
        /// </summary>
        protected override bool IsValidSymbolId(string symbolId)
        {
            return !_symbolsToIgnore.Contains(symbolId);
        }


    }
}
