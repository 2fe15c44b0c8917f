using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Talrovel.Core.Dpni.Implementation.Shared.Persistence;
using Talrovel.Interface.Global;
using Talrovel.Messages.Contracts;
using Talrovel.Studio.Heizlast.Errors;
using Talrovel.Common.PinkPersistence.Schema;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.FK5_deprecated;
using Talrovel.Studio.PinkPersistence.MapCreation;
using Xunit;

namespace StudioPlugins.Tests
{
    public class PinkMapCreationTests
    {
        /// <summary>
        /// The map writer of the hidden command CreatePersistenceMaps scans every loaded Talrovel assembly. Under Mono
        /// (no WPF) the types of the WPF assemblies that the other tests load (the Studio engine's among them) can't be
        /// inspected, so the job runs in a domain of its own that loads only what the type lists name.
        /// </summary>
        [Fact]
        public void Die_Persistence_Maps_der_Netz_und_Ergebnismodelle_werden_geschrieben_und_gelesen()
        {
            var ordner = Path.Combine(Path.GetTempPath(), "PinkMaps" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            var dokument = Guid.NewGuid();
            ImEigenenBereich(schreiber =>
            {
                Assert.Null(schreiber.SchreibeMaps(ordner));

                var netz = PinkMap.ReadFromFile(Path.Combine(ordner, "NetworkModel.pinkmap"));
                Assert.Equal("0.0.4000", netz.version);
                Assert.Contains(netz.types, t => t.type == typeof(TeilstreckenMerkmale).AssemblyQualifiedName);
                var ergebnis = PinkMap.ReadFromFile(Path.Combine(ordner, "ErgebnisModel.pinkmap"));
                Assert.Equal("0.0.4001", ergebnis.version);
                Assert.Contains(ergebnis.types, t => t.type == typeof(Teilstrecke).AssemblyQualifiedName);
                // Each type is stored under its name alone: the safety separation station of 139 is there once.
                Assert.Equal("Sicherheitstrennstation", ergebnis.GetPinkType(typeof(Sicherheitstrennstation)).name);
                // 139's drainage part of a consumer with a wastewater connection is stored with the components.
                Assert.Equal("AbwasserEinbauteil", ergebnis.GetPinkType(typeof(Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.AbwasserEinbauteil)).name);

                // A heat-load message keeps the drawn objects it points at (271's serializable selection objects, which the
                // result map lists) when a trade's result is saved and read again with the map (103's Persistor). One
                // domain writes the maps: under Mono a later domain inherits the WPF assemblies this one loaded.
                Assert.Equal(new[] { "Heizkörper 1 eingefügt.", "Object", dokument + ";2A", "1.5", "Highlighted" },
                    schreiber.SpeichereUndLadeHeizlastmeldung(ordner, dokument));
            });
        }

        [Fact]
        public void Eine_Map_ohne_Eintrag_in_BaseTypesOnly_wird_beim_Bau_der_Typlisten_abgelehnt()
        {
            ImEigenenBereich(schreiber => Assert.Equal(typeof(KeyNotFoundException).FullName, schreiber.BaueListenMitMapOhneBaseTypesOnly()));
        }

        /// <summary>
        /// The map writer of the hidden command CreatePersistenceMaps scans every loaded Talrovel assembly. Under Mono
        /// (no WPF) the types of the WPF assemblies that the other tests load can't be inspected, so the job runs in a
        /// domain of its own that loads only what the type lists name.
        /// </summary>
        private static void ImEigenenBereich(Action<MapSchreiber> aufgabe)
        {
            var domäne = AppDomain.CreateDomain("PinkMaps", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
            try
            {
                aufgabe((MapSchreiber)domäne.CreateInstanceAndUnwrap(typeof(MapSchreiber).Assembly.FullName, typeof(MapSchreiber).FullName));
            }
            finally
            {
                AppDomain.Unload(domäne);
            }
        }

        public class MapSchreiber : MarshalByRefObject
        {
            public string SchreibeMaps(string ordner)
            {
                try
                {
                    new PinkPersistenceMapsCreationService().StoreMaps(ordner);
                    return null;
                }
                catch (Exception e)
                {
                    return e.ToString();
                }
            }

            public string[] SpeichereUndLadeHeizlastmeldung(string ordner, Guid dokument)
            {
                var meldung = new HeizlastMessage("Heizkörper 1 eingefügt.", "MSG_HeizflaecheEingefuegt", MessageLevel.Information, new[]
                {
                    new TalrovelSelectedObject(SelectionType.Object, ObjectLink.CreateObjectLink("2A", dokument), 1.5, 2, 0, SelectionState.Highlighted)
                });
                var datei = Path.Combine(ordner, "Ergebnis.xml");
                new Persistor(ordner).SaveCalculationResult(null, null, new IMessage[] { meldung }, datei);
                var gelesen = (HeizlastMessage)new Persistor(ordner).LoadCalculationResult(datei).Item3.Single();
                var objekt = gelesen.SelectedObjects.Single();
                return new[] { gelesen.Text, objekt.Type.ToString(), objekt.ID, objekt.X.ToString(System.Globalization.CultureInfo.InvariantCulture), objekt.State.ToString() };
            }

            /// <summary>
            /// A map in BaseTypes without its entry in BaseTypesOnly is rejected when the lists are built.
            /// </summary>
            public string BaueListenMitMapOhneBaseTypesOnly()
            {
                var felder = BindingFlags.NonPublic | BindingFlags.Static;
                var baseTypes = (Dictionary<string, Type[]>)typeof(PersistenceTypes).GetField("BaseTypes", felder).GetValue(null);
                // Alone, so no other map's type scan runs first (under Mono a new domain inherits the references an earlier one resolved).
                baseTypes.Clear();
                baseTypes.Add("OhneBaseTypesOnly", new[] { typeof(Teilstrecke) });
                typeof(PersistenceTypes).GetField("_typesOfMap", felder).SetValue(null, null);
                try
                {
                    return PersistenceTypes.TypesOfMap.Count.ToString();
                }
                catch (Exception e)
                {
                    return e.GetType().FullName;
                }
            }
        }
    }
}
