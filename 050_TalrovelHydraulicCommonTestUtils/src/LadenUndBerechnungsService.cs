/*
 * Loads a saved network file into a trade-specific DPNI instance, then evaluates and calculates it
 * and returns the result. The constructor creates the project data store and archive before the
 * DPNI, and all three are kept for the object's lifetime. Calculate works on whatever network the
 * DPNI currently holds, so LoadNetwork is normally called first.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Common.Installation;
using Talrovel.Core.Calculation.Connector;
using Talrovel.Core.Calculation.Document.Persistence;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Implementation.Heating;
using Talrovel.Core.Dpni.Implementation.PotableWater;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Dpni.Implementation.WasteWater;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.ProjectDataStore;

namespace Talrovel.Hydraulic.CommonTestUtils;

public class LadenUndBerechnungsService
{
    private readonly Archive _archive;
    private readonly DpniProjectDataStore _projectDataStore;

    public IDpni Dpni { get; }

    public LadenUndBerechnungsService(Trade trade)
    {
        _projectDataStore = new DpniProjectDataStore();
        _archive = new Archive();
        // Must follow the store assignment, because the waste-water DPNI receives a delegate bound
        // to _projectDataStore.
        Dpni = CreateDpni(trade);
    }

    public void LoadNetwork(string fileName)
    {
        if (!File.Exists(fileName))
        {
            throw new Exception($"Die zu ladende Datei '{fileName}' exisitiert nicht");
        }

        // The archive fills the single DPNI and the shared project data store from the file.
        _archive.Load(new []{ Dpni }, fileName, _projectDataStore);
    }

    public async Task<CalculationResult?> Calculate()
    {
        // Calculation runs only after a successful evaluation; a failure in either step yields
        // null rather than an exception.
        if (!await Dpni.EvaluateAsync())
        {
            return null;
        }
        if (!await Dpni.CalculateAsync())
        {
            return null;
        }

        return Dpni.GetCalculationResult();
    }

    protected IDpni CreateDpni(Trade trade)
    {
        var productData = CreateDpniProductData();
        switch (trade)
        {
            case Trade.PotableWater:
                return new DpniPotableWater(productData, productData.ProductDataPath, LicenseMode.Free, AppDomain.CurrentDomain.BaseDirectory);
            case Trade.WasteWater:
                return new DpniWasteWater(productData, productData.ProductDataPath, _projectDataStore.TryGetRegenspendenPositionsInfoAsync, null, LicenseMode.Free, AppDomain.CurrentDomain.BaseDirectory);
            case Trade.Heating:
                return new DpniHeating(productData, productData.ProductDataPath, LicenseMode.Free, AppDomain.CurrentDomain.BaseDirectory);
            default:
                // Any trade other than the three handled here fails at construction.
                throw new NotImplementedException();
        }
    }

    private static DpniProductData CreateDpniProductData()
    {
        // Registers the application base directory as the default installation only when none
        // exists, so later instances reuse the first registration.
        if (Installations.GetDefaultInstance() == null)
        {
            Installations.SetAsDefaultInstance(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, true);
        }
        var installationInfo = InstallationInfo.GetDefaultInstance(true)!;

        var configPath = TalrovelInstallationInfo.GetConfigPath();
        var programDataPath = TalrovelInstallationInfo.GetProgramDataPath();
        var derivat = installationInfo.GetDerivat();
        return new DpniProductData(programDataPath, derivat, configPath, null);
    }
}
