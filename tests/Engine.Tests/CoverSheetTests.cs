/*
 * Tests the project cover-sheet factory and its report model against an in-memory configuration
 * store. The store hands out one section object per type, so values set on a section before Create
 * reach the new cover sheet. The second test blanks the date and checks that the report lists no
 * creation-date row.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.ProjectAndApplicationData.ApplicationData;
using Talrovel.Core.ProjectAndApplicationData.ProjectData;
using Xunit;

namespace Engine.Tests
{
    public class CoverSheetTests
    {
        private class Settings : IConfigurationDataRepository
        {
            private readonly Dictionary<Type, ExtendedConfigurationSection> _sections = new Dictionary<Type, ExtendedConfigurationSection>();

            /// <summary>
            /// Creates a section on first request and returns that same instance afterwards;
            /// sections are keyed by type only, so id has no effect.
            /// </summary>
            public T GetObject<T>(string id = null) where T : ExtendedConfigurationSection, new()
            {
                if (!_sections.TryGetValue(typeof(T), out var section))
                    _sections[typeof(T)] = section = new T();
                return (T)section;
            }

            /// <summary>
            /// Nothing is persisted; sections live only as long as this store.
            /// </summary>
            public void Save()
            {
            }
        }

        [Fact]
        public void NewCoverSheet_TakesThePlannerFromTheSettings_AndTheLoginNameWhenNoneIsSet()
        {
            var settings = new Settings();
            var planer = settings.GetObject<PlanerConfiguration>();
            planer.Ort = "Kassel";
            planer.Land = Talrovel.Common.ProjectData.Model.Länder.Schweiz;
            settings.GetObject<MaterialKosten>().EkMaterialkostenRabatt = 12;

            var deckblatt = new ProjektDeckblattFactory(settings).Create();

            Assert.Equal("Kassel", deckblatt.Planer.Ort);
            Assert.Equal("Schweiz", deckblatt.Planer.Land);
            // No planner name was set, so the cover sheet carries the login name of the current
            // user.
            Assert.Equal(Environment.UserName, deckblatt.Planer.Name);
            Assert.Equal(12, deckblatt.Materialauszug.EkMaterialkostenRabatt);
        }

        [Fact]
        public void CoverSheetWithoutDate_IsPrintedWithoutTheCreationDate()
        {
            var deckblatt = new ProjektDeckblattFactory(new Settings()).Create();
            deckblatt.ProjektNummer = "P-17";
            deckblatt.Datum = null;

            var zeilen = new Talrovel.Core.Printing.Reporting.DeckblattReportModelBase(() => deckblatt).ProjektAndLiegenschaftContainer;

            Assert.Contains(zeilen, z => z.Wert == "P-17");
            Assert.DoesNotContain(zeilen, z => z.Bezeichnung.StartsWith("Erstellungs-Datum"));
        }
    }
}
