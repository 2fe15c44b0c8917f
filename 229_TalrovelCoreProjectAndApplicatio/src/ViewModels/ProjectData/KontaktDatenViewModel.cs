/*
 * Shared editing logic for contact records, where each derived class picks which Kontaktdaten its
 * properties read and write. Setting the postal code stores it, raises change notification, then
 * starts a background lookup of the town for the current country and code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.Services.GeoInfo;
using Task = System.Threading.Tasks.Task;

namespace Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ProjectData;

/// <summary>
/// Implements the base for generic kontaktdaten management
/// </summary>
abstract class KontaktDatenViewModel : ProjektDatenContainerViewModel
{
    public abstract Kontaktdaten Model { get; }

    public string? PostLeitzahl
    {
        get => Model.Postleitzahl;
        set
        {
            Model.Postleitzahl = value;
            OnPropertyChanged();
            UpdateOrtAsync(Model.Land, value);
        }
    }

    public string? Ort
    {
        get => Model.Ort;
        set
        {
            Model.Ort = value;
            OnPropertyChanged();
        }
    }

    public IEnumerable<string> AvailableLänder
    {
        get
        {
            IEnumerable<string> laender = CountryCodeKonverter.GetAvailableCountryNames().ToList();
            // The record's current country is put first when the available list lacks it, so a
            // stored value still appears among the choices.
            if (!laender.Contains(Model.Land))
            {
            	((List<string>)laender).Insert(0, Model.Land);
            }

            return laender;
        }
    }

    private void UpdateOrtAsync(string? land, string? plz)
    {
        Task t = new Task(async () =>
        {
#pragma warning disable
            var ort = await TryGetOrtAsync(land, plz);
            // The captured values are compared with the current ones so a slow lookup for an older
            // code can't overwrite the town; a lookup for 10115 that finishes after the code
            // became 20095 is discarded.
            if (plz == Model.Postleitzahl && land == Model.Land)
            {
                Ort = ort;
            }
#pragma warning restore
        });
        t.Start();
    }
}
