/*
 * Process-wide singleton that builds a PartsListServicesFactory on a background task from the
 * "Material" folder under the program-data path. Init must run first;
 * CreateProjektStücklistenGenerator waits for the task if the factory isn't ready, then delegates
 * to it. Locking on the singleton guards both fields.
 */
using System;
using System.IO;
using Talrovel.Common.Partslist.Factories;
using Talrovel.Common.Partslist.Services;
using Talrovel.Common.Services;

namespace Talrovel.Core.Partslist.Generator
{
  public class PartsListServicesManager
  {
    private static readonly PartsListServicesManager Singleton = new PartsListServicesManager();
    private System.Threading.Tasks.Task _createPartsListServicesFactoryTask;
    private PartsListServicesFactory _partsListServicesFactory;

    public static PartsListServicesManager Instance => Singleton;

    public void Init(string programData)
    {
      lock (Singleton)
      {
        // Later Init calls are ignored, even with a different path, so the first path wins.
        if (_createPartsListServicesFactoryTask != null || _partsListServicesFactory != null)
          return;
        _createPartsListServicesFactoryTask = new System.Threading.Tasks.Task(() => CreatePartsListServicesFactory(programData));
        _createPartsListServicesFactoryTask.Start();
      }
    }

    private void CreatePartsListServicesFactory(string programData)
    {
      PerformanceLogger.Log("Stücklisten-Generator initialisieren", () =>
      {
        // The progress callback discards every report.
        var partsListServicesFactory = new PartsListServicesFactory(Path.Combine(programData, "Material"), (description, value, maximum) => { });

        lock (Singleton) _partsListServicesFactory = partsListServicesFactory;
      });
    }

    public IProjektStücklistenGenerator CreateProjektStücklistenGenerator(TryGetArticleHandler tryGetArticleHandler)
    {
      // If creation threw, Wait rethrows it wrapped in an AggregateException, so the null factory
      // is never dereferenced.
      if (_partsListServicesFactory == null)
      {
        if (_createPartsListServicesFactoryTask == null)
          throw new System.InvalidOperationException("'PartsListServicesManager' wurde noch nicht initialisiert.");
        _createPartsListServicesFactoryTask.Wait();
      }

      return _partsListServicesFactory.CreateProjektStücklistenGenerator(tryGetArticleHandler);
    }
  }
}
