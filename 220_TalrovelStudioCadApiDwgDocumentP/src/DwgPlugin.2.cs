/*
 * Plugin whose load hook does nothing and whose info query yields null.
 */
using System.Collections.Generic;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Services.FeedbackViewModel;
using TalrovelWps = Talrovel.Studio.CadApi.DwgDocumentProvider.Properties.Resources;

namespace Talrovel.Studio.CadApi.DwgDocumentProvider
{
  public class DwgPlugin : PluginBase
  {
    public override void OnLoadingPlugin()
    {
      
    }

		public override IEnumerable<KeyValuePair<string, string>> GetInfos()
		{
			// Callers get null rather than an empty sequence, so they must check before
			// enumerating.
			return null;
		}
	}
}
