using System;
using System.IO;
using System.Linq;
using Talrovel.KTS.Bedarfsermittlung.Normiert;
using Talrovel.KTS.Model.BedarfsProfile;
using Talrovel.KTS.Repositories;
using Talrovel.KTS.Services.Bedarfsermittlung.Normiert;
using Talrovel.KTS.UI.ViewModels.Bedarfsprofile;
using Xunit;

namespace Kts.Tests
{
    /// <summary>
    /// The demand page's reference profile as its editor dialog builds it: the page's default profile of the first
    /// building type of 208's profile repository, then the size of the building entered by the user.
    /// </summary>
    public class BedarfsErmittlungTests : IDisposable
    {
        private readonly string _ordner = Path.Combine(Path.GetTempPath(), "kts-bedarf-" + Guid.NewGuid().ToString("N"));

        public void Dispose() => Directory.Delete(_ordner, true);

        private ReferenzprofilEditorViewModel OpenEditorAsThePageDoes()
        {
            var wohnen = Directory.CreateDirectory(Path.Combine(_ordner, "Wohnen")).FullName;
            var schreiber = new BedarfsProfilRepository<ReferenzGebäudeTyp, ReferenzProfil>(_ordner);
            schreiber.SaveGebäudeTypAsXml(new ReferenzGebäudeTyp("Wohnen", "Wohneinheiten", -10, 10, "return 40;", 1.5, 100),
                Path.Combine(wohnen, BedarfsProfilRepository<ReferenzGebäudeTyp, ReferenzProfil>.FilenameGebäudetyp));
            // Stored profiles for 10 and 50 flats: 100 l/h from 7:00 to 9:00 and 50 l/h from 18:00 to 20:00 (300 l a day).
            var tag = new[]
            {
                new BedarfsIntervall(new DateTime(2024, 1, 1, 7, 0, 0), new DateTime(2024, 1, 1, 9, 0, 0), 100),
                new BedarfsIntervall(new DateTime(2024, 1, 1, 18, 0, 0), new DateTime(2024, 1, 1, 20, 0, 0), 50)
            };
            schreiber.SaveBedarfsProfilAsXml(new ReferenzProfil("Klein", "bis 25 WE", 10, tag, 0, 1000), Path.Combine(wohnen, "klein.bpf"));
            schreiber.SaveBedarfsProfilAsXml(new ReferenzProfil("Groß", "ab 25 WE", 50, tag, 1000, 5000), Path.Combine(wohnen, "gross.bpf"));
            var repository = new BedarfsProfilRepository<ReferenzGebäudeTyp, ReferenzProfil>(_ordner);
            var service = new BedarfsProfilErmittlungsService(repository);

            var typ = repository.GebäudeTypen.First();
            var bezugsgröße = service.ErmittleDefaultBezugsGroesse(typ);
            var editor = new ReferenzprofilEditorViewModel(repository, service)
            {
                BedarfsprofilViewModel = new NormiertesBedarfsprofilViewModel(BedarfsprofilFactory.CreateSkaliertesBedarfsprofil<ReferenzBedarfsprofil>(
                    repository.GetBedarfsProfile(typ).First(), bezugsgröße, typ.TryCalcSpezifischerBedarf(bezugsgröße).Value, typ)),
                CloseAction = () => { }
            };
            // The dialog opens with the profile's building type selected.
            editor.SelectedGebäudeTyp = editor.AvailableGebäudeTypen.Single(g => g.Name == editor.NormiertesBedarfsprofil.GebäudeTyp);
            return editor;
        }

        /// <summary>20 flats at 40 l a day need 800 l: the small building's profile, scaled to that volume.</summary>
        [Fact]
        public void Reference_profile_is_the_stored_profile_of_the_building_size_scaled_to_its_daily_demand()
        {
            var editor = OpenEditorAsThePageDoes();
            Assert.Equal(30, editor.BezugsgrößeWert);
            Assert.Equal("Groß", editor.Name);

            editor.BezugsgrößeWert = 20;
            editor.OkCommand.Execute(null);

            Assert.True(editor.DialogResult);
            var profil = editor.NormiertesBedarfsprofil;
            Assert.Equal("Klein", profil.Name);
            Assert.Equal(20, profil.BezugsgrößeWert);
            Assert.Equal(40, profil.SpezifischerBedarf);
            var liter = profil.Entnahmen.Sum(e => e.Volumenstrom.InLtrProH * (e.UhrzeitBis - e.UhrzeitVon).TotalHours);
            Assert.Equal(800, liter, 6);
            Assert.Equal(800.0 / 300 * 100, profil.Entnahmen.First().Volumenstrom.InLtrProH, 6);
        }

        /// <summary>A size outside the stored profiles' range is refused: no profile is made for it and OK stays off.</summary>
        [Fact]
        public void Building_size_outside_the_stored_profiles_is_refused()
        {
            var editor = OpenEditorAsThePageDoes();

            editor.BezugsgrößeWert = 80;

            Assert.Equal("Der Wert der Bezugsgröße muss zwischen 10 und 50 liegen.", editor[nameof(editor.BezugsgrößeWert)]);
            Assert.False(editor.OkCommand.CanExecute(null));
            Assert.Equal("Groß", editor.NormiertesBedarfsprofil.Name);
            Assert.Equal(30, ((NormiertesBedarfsprofilViewModel)editor.BedarfsprofilViewModel).BezugsgrößeWert);
        }
        /// <summary>
        /// A special building type's one stored profile, as the page opens its editor: the stored size, sizes and specific
        /// demands allowed within 25 % of it, and a larger size scales the day's volume.
        /// </summary>
        [Fact]
        public void Special_profile_keeps_its_stored_daily_demand_per_unit_and_scales_to_the_size_entered()
        {
            var bad = Directory.CreateDirectory(Path.Combine(_ordner, "Bad")).FullName;
            var schreiber = new BedarfsProfilRepository<SonderGebäudeTyp, SonderProfil>(_ordner);
            schreiber.SaveGebäudeTypAsXml(new SonderGebäudeTyp("Hallenbad", "Duschen", "Messung 2019"),
                Path.Combine(bad, BedarfsProfilRepository<SonderGebäudeTyp, SonderProfil>.FilenameGebäudetyp));
            // 600 l/h from 16:00 to 18:00: 1200 l a day for 40 showers, 30 l each.
            var abend = new[] { new BedarfsIntervall(new DateTime(2024, 1, 1, 16, 0, 0), new DateTime(2024, 1, 1, 18, 0, 0), 600) };
            schreiber.SaveBedarfsProfilAsXml(new SonderProfil("Hallenbad", "Abendbetrieb", 40, abend), Path.Combine(bad, "bad.bpf"));
            var repository = new BedarfsProfilRepository<SonderGebäudeTyp, SonderProfil>(_ordner);
            var typ = repository.GebäudeTypen.Single();
            var editor = new SonderprofilEditorViewModel(repository)
            {
                BedarfsprofilViewModel = new NormiertesBedarfsprofilViewModel(
                    BedarfsprofilFactory.CreateBedarfsprofil<SonderBedarfsprofil>(repository.GetBedarfsProfile(typ).First(), typ)),
                CloseAction = () => { }
            };
            editor.SelectedGebäudeTyp = typ;

            Assert.Equal(40, editor.BezugsgrößeWert);
            Assert.Equal(30, editor.SpezifischerBedarf.Value, 6);
            Assert.Equal((30.0, 50.0), (editor.BezugsGrößeMinimum, editor.BezugsGrößeMaximum));
            Assert.Equal((23.0, 38.0), (editor.SpezifischerBedarfUnterGrenze, editor.SpezifischerBedarfOberGrenze));

            editor.BezugsgrößeWert = 50;
            editor.OkCommand.Execute(null);

            var profil = editor.NormiertesBedarfsprofil;
            Assert.Equal(50, profil.BezugsgrößeWert);
            Assert.Equal(1500, profil.Entnahmen.Sum(e => e.Volumenstrom.InLtrProH * (e.UhrzeitBis - e.UhrzeitVon).TotalHours), 6);
            Assert.Equal("Sonderprofil: Hallenbad\nAbendbetrieb", profil.Beschreibung);
        }
    }
}
