/*
 * The services of the plug-in's user interface that its Unity set-up (Talrovel.Revit.Unity)
 * registers: dialogs, catalogue viewer, product selector, progress window, ribbon and updater.
 */
using System;

namespace Talrovel.Revit.Families.Contracts.Interfaces
{
    /// <summary>
    /// Chooses the data standard (culture and configuration) of the generation.
    /// </summary>
    public interface IDataStandardSelectionDialog
    {
        void Execute();
    }

    /// <summary>
    /// Chooses the VDI 3805 catalogue files the library holds.
    /// </summary>
    public interface IVdiCollectionSelectionDialog
    {
        void Execute();
    }

    public interface ICatalogViewer
    {
    }

    public interface IProductSelector : IDisposable
    {
    }

    public interface IRibbonFactory
    {
    }

    public interface IFamilyUpdater : IService
    {
    }

    /// <summary>
    /// Shows the progress of a job until disposed.
    /// </summary>
    public interface IProgressDialog : IDisposable
    {
        void Show(IService service, string title);
    }
}
