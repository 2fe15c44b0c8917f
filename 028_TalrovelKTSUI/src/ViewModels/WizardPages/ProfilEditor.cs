/*
 * Lets the user edit one demand profile in the dialog that fits its type and returns the edited
 * copy. Edit clones the profile with an AutoMapper same-type map and hands only the clone to the
 * dialog. It returns the clone when the dialog reports true. On cancel, on any non-true result, or
 * for an unrecognised profile type, it returns null, and the passed profile is not changed by this
 * class. The repositories and the determination service are passed through to the reference and
 * special profile editors.
 */
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.Model.BedarfsProfile;
using Talrovel.KTS.Repositories;
using Talrovel.KTS.UI.KtsDocument;
using Talrovel.KTS.UI.ViewModels.Bedarfsprofile;
using Talrovel.KTS.UI.ViewModels.Dialogs;
using Talrovel.KTS.UI.Views.Dialogs;
using System;

using Talrovel.KTS.Services.Bedarfsermittlung.Din4708;
using Talrovel.KTS.Services.Bedarfsermittlung.Normiert;
using Talrovel.KTS.Services.Bedarfsermittlung.Din4708.Bedarfskennzahl;
using AutoMapper;

namespace Talrovel.KTS.UI.ViewModels.WizardPages
{
	internal class ProfilEditor
	{
		private readonly IReadOnlyBedarfsProfilRepository<ReferenzGebäudeTyp, ReferenzProfil> _bedarfsProfilRepository;
		private readonly IReadOnlyBedarfsProfilRepository<SonderGebäudeTyp, SonderProfil> _sonderProfilRepository;
		private readonly Func<KtsDocumentStateController> _ktsDocumentStateControllerFactory;
        private readonly BedarfsProfilErmittlungsService _bedarfsProfilErmittlungsService;

        public ProfilEditor(
			IReadOnlyBedarfsProfilRepository<ReferenzGebäudeTyp, ReferenzProfil> bedarfsProfilRepository,
			IReadOnlyBedarfsProfilRepository<SonderGebäudeTyp, SonderProfil> sonderProfilRepository,
            Func<KtsDocumentStateController> ktsDocumentStateControllerFactory, 
            BedarfsProfilErmittlungsService bedarfsProfilErmittlungsService)
		{
			_bedarfsProfilRepository = bedarfsProfilRepository;
			_sonderProfilRepository = sonderProfilRepository;
			_ktsDocumentStateControllerFactory = ktsDocumentStateControllerFactory;
            _bedarfsProfilErmittlungsService = bedarfsProfilErmittlungsService;
        }

		public Bedarfsprofil Edit(Bedarfsprofil bedarfsprofil)
		{
			bool? result;
			Bedarfsprofil resultProfil;

			// Type patterns are tried top to bottom, and the first matching case opens its dialog.
			switch (bedarfsprofil)
			{
				case ReferenzBedarfsprofil referenzBedarfsprofil:
					{
						var cloned = CreateClone(referenzBedarfsprofil);

					    resultProfil = cloned;
						// The reference editor gets the reference repository and the determination
						// service; the special editor below gets only the special repository.
						result = new ReferenzBedarfsprofilEditorDialog(new ReferenzprofilEditorViewModel(_bedarfsProfilRepository, _bedarfsProfilErmittlungsService)).Edit(cloned);
						break;
                    }
				case SonderBedarfsprofil sonderBedarfsprofil:
					{
						var cloned = CreateClone(sonderBedarfsprofil);

						resultProfil = cloned;
						result = new SonderBedarfsprofilEditorDialog(new SonderprofilEditorViewModel(_sonderProfilRepository)).Edit(cloned);
						break;
					}
				case BedarfsprofilZusätzlicheEntnahmen tabellarisch:
					{
						var cloned = CreateClone(tabellarisch);
						resultProfil = cloned;
						result = new TabellarischerBedarfsprofilEditorDialog().Edit(cloned);
						break;
                    }

				case BedarfsprofilNachDin4708Adapter bedarfsprofil4708:
					{
					    var cloned = CreateClone(bedarfsprofil4708);

						resultProfil = cloned;
						// The key-figure view model is created once here, so every key-figure
						// dialog the editor's factory lambda opens shares it.
						var viewModel = new BedarfsKennzahlErmittlungViewModel(new BedarfskennzahlBerechnungsService());

						result = new BedarfsprofilNach4708EditorDialog(
							new BedarfsprofilNachDin4708EditorViewModel(() =>
							{
								return new BedarfsKennzahlErmittlungDialog(viewModel);
							})).Edit(cloned); 
						break;
					}
				case ZirkulationsProfil zirkulationsProfil:
					{
						var cloned = CreateClone(zirkulationsProfil);

						resultProfil = cloned;
						// Besides the clone to edit, the circulation dialog gets the document
						// controller factory and a new empty profile.
						result = new ZirkulationsprofilEditorDialog(_ktsDocumentStateControllerFactory, new ZirkulationsProfil()).Edit(cloned);
						break;
                    }
				default:
					{
						// Unknown types open no dialog, so result stays null and Edit returns
						// null.
						resultProfil = null;
						result = null;
						break;
                    }
			}

			// Only true counts as confirmed; false and null both give null.
			return result == true
				? resultProfil
				: null;
		}

		/// <summary>
		/// Builds a new mapper configuration on each call, with a map from the case's static type
		/// to itself. Map therefore returns a new object of that type with its members copied from
		/// the original.
		/// </summary>
		private TBedarfsProfil CreateClone<TBedarfsProfil>(TBedarfsProfil bedarfsProfil)
			where TBedarfsProfil : Bedarfsprofil
		{
			var mapper = new MapperConfiguration(cfg =>
			{
				cfg.CreateMap<TBedarfsProfil, TBedarfsProfil>();
			}).CreateMapper();

			return mapper.Map<TBedarfsProfil, TBedarfsProfil>(bedarfsProfil);
		}
    }
}
