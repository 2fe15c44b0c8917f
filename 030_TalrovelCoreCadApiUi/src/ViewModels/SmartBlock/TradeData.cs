using Talrovel.Common.Text;

namespace Talrovel.Core.CadApi.Ui.ViewModels.SmartBlock
{
    /// <summary>
    /// A trade that smart blocks belong to: its id (the GewerkId name), the name shown and the tags its blocks can carry.
    /// </summary>
    public class TradeData
    {
        public TradeData(string oldId, string name, Tag[] tags)
        {
            OldId = oldId;
            Name = name;
            Tags = tags;
        }

        public string OldId { get; }

        public string Name { get; }

        public Tag[] Tags { get; }

        public override string ToString() => Name;
    }
}
