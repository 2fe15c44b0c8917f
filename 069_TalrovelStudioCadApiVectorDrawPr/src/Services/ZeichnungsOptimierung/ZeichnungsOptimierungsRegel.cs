/*
 * Common base class for drawing optimization rules. It holds the display metadata, the priority
 * that sets the execution order and the current options object.
 */
using Talrovel.Common.Services.Contracts;
using System.Collections.Generic;
using System.Linq;
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung
{
    public abstract class ZeichnungsOptimierungsRegel : IZeichnungsOptimierungsRegel
    {
        public string Category { get; private set; }

        public string Description { get; private set; }
        
        public void LoadOptions()
        {
        }

        public string LocalizedName { get; set; }

        /// <summary>
        /// The interface's Options returns this same object.
        /// </summary>
        IServiceRuleOptions IServiceRule.Options => Options;

        public int Priority { get; private set; }

        public void SaveOptions()
        {
        }

        /// <summary>
        /// Replaces Options with the single preset entry whose exact runtime type matches the
        /// current options. Single throws if the preset holds no entry or several entries of that
        /// type, and Options must already be set so that GetType can be called on it.
        /// </summary>
        public void LoadOptions(IEnumerable<ZeichnungsOptimierungsRegelOptionen> optionenPreset)
        {
            Options = optionenPreset.Single(o => o.GetType() == Options.GetType());
        }

        public ZeichnungsOptimierungsRegelOptionen Options { get; set; }

        public abstract void Execute(vdDocument vdDocument);

        public abstract bool IsEnabled { get; }

        protected ZeichnungsOptimierungsRegel(string name, string description, string category, int priority)
        {
            Category = category;
            Description = description;
            LocalizedName = name;
            Priority = priority;
        }
    }
}
