/*
 * Opens the KTS product data behind a progress indicator and returns the product factory held by
 * the shared KTS singleton services. The indicator is shown and the WPF dispatcher pumped so it
 * can draw, then KtsSingletonServices.CheckCreate receives the wrapped product data, material
 * repository, program data path and technical data repository. While the factory property is read,
 * the singleton's Progress events are copied into one shared ProgressEvent and forwarded to the
 * indicator. The handler is detached in a finally block before the factory is returned.
 */
using System;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Products;
using Talrovel.KTS.AuslegungsWizard.Core;
using Talrovel.KTS.Contracts;
using Talrovel.KTS.Products.Repositories;
using Talrovel.KTS.UI.ViewModels.WizardPages;

namespace Talrovel.KTS.AuslegungsWizard.Services
{
    public static class KtsStarter
    {
        public static IProductFactory PrepareKts(IProductData productData, IMaterialRepository materialRepository,
                                                 string programDataPath,
                                                 Func<IExceptionalProgressIndicator> progressIndicatorFactory)
        {
            // One event object is reused for every report, so Header stays fixed while the handler
            // overwrites description, value and maximum.
            var progressEvent = new ProgressEvent { Header = "KTS Dokument öffnen..." };

            // The indicator from the factory delegate is disposed when the method leaves, on
            // return or on an exception.
            using (var progressIndicator = progressIndicatorFactory())
            {
                using (progressIndicator.Show("KTS Dokument öffnen..."))
                {
                    // The value goes from 0 to 1, so the first report shows some progress before
                    // the blocking initialization starts.
                    progressEvent.ProgressValue += 1;
                    progressIndicator.ProgressEventHandler(materialRepository, progressEvent);
                    // Invoking an empty action at Background priority returns only after queued
                    // work of higher priority, such as layout and rendering, has run, so the
                    // indicator is drawn before the blocking work.
                    System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, () =>
                                                                                                                                   {
                                                                                                                                       // DoEvents
                                                                                                                                   });

                    // Instance is read only after this call.
                    KtsSingletonServices.CheckCreate(new KtsProduktfolgenAdapter(productData), materialRepository, programDataPath, productData.TechnischeDatenRepository);

                    EventHandler<ProgressEvent> progressHandler = (obj, ev) =>
                                                                  {
                                                                      progressEvent.Description = ev.Description;
                                                                      progressEvent.ProgressValue = ev.ProgressValue;
                                                                      progressEvent.ProgressMaximum = ev.ProgressMaximum;

                                                                      progressIndicator.ProgressEventHandler(materialRepository, progressEvent);

                                                                      System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, () =>
                                                                                                                                                                                     {
                                                                                                                                                                                         // DoEvents
                                                                                                                                                                                     });
                                                                  };
                    // The handler is attached only around the factory read, so progress the
                    // singleton reports during that read reaches this indicator.
                    KtsSingletonServices.Instance.Progress += progressHandler;

                    IProductFactory productFactory;
                    try
                    {
                        productFactory = KtsSingletonServices.Instance.Services.ProductFactory;
                    }
                    finally
                    {
                        // Detaching in finally keeps the singleton from holding this handler, and
                        // the indicator it captures, after the method returns or throws.
                        KtsSingletonServices.Instance.Progress -= progressHandler;
                    }

                    // A last pump lets the final reported state render before the indicator is
                    // disposed.
                    System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, () =>
                                                                                                                                   {
                                                                                                                                       // DoEvents
                                                                                                                                   });

                    return productFactory;
                }
            }
        }
    }
}
