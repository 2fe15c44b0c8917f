/*
 * Runs the configured drawing-optimization rules against one VectorDraw document.
 * OptimiereZeichnung rejects a null document and gives the preset to every rule's LoadOptions.
 * Only after that does it keep the rules that have Options and are enabled, since it reads those
 * values after loading. The kept rules run in ascending Priority, and OrderBy leaves rules of
 * equal priority in their injected order. The progress indicator counts one step per rule and
 * names each rule before it runs, and the document is regenerated once after the last rule.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services
{
    internal class ZeichnungsOptimierungsService : IZeichnungsOptimierungsService
    {
        readonly IExceptionalProgressIndicator _progressIndicator;

        public ZeichnungsOptimierungsService(IZeichnungsOptimierungsRegel[] regeln, IExceptionalProgressIndicator progressIndicator)
        {
            Regeln = regeln;
            _progressIndicator = progressIndicator;
        }

        #region IZeichnungsOptimierungsService-Member

        public IEnumerable<IZeichnungsOptimierungsRegel> Regeln { get; private set; }

        public void OptimiereZeichnung(VectorDrawDocument vectorDrawDocument, ZeichnungsOptimierungsPreset optionenPreset)
        {
            if (vectorDrawDocument == null) throw new InvalidUserOperationException("Die Zeichnungsoptimierung kann nur innerhalb von PelneFen aufgerufen werden.", false);

            foreach (var regel in Regeln)
                regel.LoadOptions(optionenPreset);

            var regeln = Regeln.Where(regel => regel.Options != null && regel.IsEnabled).OrderBy(regel => regel.Priority).ToArray();
            _progressIndicator.StartWork("Optimiere Zeichnung...", regeln.Length);

            foreach (var regel in regeln)
            {
                _progressIndicator.Description = string.Format("{0} in Arbeit...", regel.LocalizedName);
                _progressIndicator.ProgressValue++;

                regel.Execute(vectorDrawDocument.vdDocument);
            }

            vectorDrawDocument.Regenerate();
        }

        #endregion

    }
}
