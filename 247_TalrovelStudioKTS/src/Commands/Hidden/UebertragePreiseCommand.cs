/*
 * Copies article prices from a repository into the KTS database. It handles thermo tanks from the
 * cascade view first, then thermo boxes. For each row it builds a product id for a fixed
 * manufacturer with quantity 1 and looks the article up by its link. On a match it stores the
 * price; otherwise it records the article number as missing. Both passes share the counter and the
 * missing list, and the closing report reads them after a single save.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Text;
using Talrovel.Core.Datanorm.Contracts;
using Talrovel.KTS.Database;
using Talrovel.KTS.Material.Contracts;
using Talrovel.KTS.Material.Reports.Materialauszug;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Common.UiServices.MessageBox;

namespace Talrovel.Studio.KTS.Commands.Hidden
{
	[CommandRegistration("Uebertrage=Preise", Hidden = true)]
	internal class UebertragePreiseCommand : KtsCommand, IDisposable
	{
		readonly KtsDatabase _ktsDatabase;
		readonly Func<IDatanormRepository> _datanormRepositoryFactory;
		/// <summary>
		/// Holds one readable line per failed lookup. Both passes fill it.
		/// </summary>
		readonly List<string> _missingProductIds;
		/// <summary>
		/// Counts successful lookups across both passes and is reset at the start of each run.
		/// </summary>
		int _anzahlZugeordnetePreise;

		public UebertragePreiseCommand(KtsDatabase ktsDatabase, Func<IDatanormRepository> datanormRepositoryFactory)
		{
			_ktsDatabase = ktsDatabase;
			_datanormRepositoryFactory = datanormRepositoryFactory;

			_missingProductIds = new List<string>();
		}

		public void Dispose() {}

		public override void ExecuteNonInteractive()
		{
			// One repository instance from the factory serves both passes of this run.
			var datanormRepository = _datanormRepositoryFactory();
			_anzahlZugeordnetePreise = 0;

			UebertrageThermoTankPreise(datanormRepository);
			UebertrageThermoBoxePreise(datanormRepository);

			// A single SaveChanges after both passes writes all changed prices together; rows
			// without a match keep their old price.
			_ktsDatabase.SaveChanges();

			ZeigeNichtZugeordneteBauteile();
		}

		void UebertrageThermoBoxePreise(IDatanormRepository datanormRepository)
		{
			foreach (var thermoBox in _ktsDatabase.tblThermoBox)
			{
				string artikelNr = thermoBox.ArtikelNr;
				
				var productId = new ProductId{Hersteller = "Telviro", ArtikelNr = artikelNr, Anzahl = 1};
				var artikel = datanormRepository.TryGetArtikel(productId.ErzeugeDatanormLink());
				if (artikel != null)
				{
					// The repository price is divided by 100, so 12345 becomes 123.45.
					thermoBox.Preis = artikel.Preis /100.0;
					_anzahlZugeordnetePreise++;
				}
				else
				{
					_missingProductIds.Add(string.Format("Artikelnummer {0} (Thermobox {1})", artikelNr, thermoBox.Bezeichnung));
				}
			}
		}

		void UebertrageThermoTankPreise(IDatanormRepository datanormRepository)
		{
			foreach (var thermoTank in _ktsDatabase.viewThermoTankKaskade)
			{
				string artikelNr = thermoTank.ArtikelNr;
				var productId = new ProductId{Hersteller = "Telviro", ArtikelNr = artikelNr, Anzahl = 1};
				var artikel = datanormRepository.TryGetArtikel(productId.ErzeugeDatanormLink());
				if (artikel != null)
				{
					// Uses the same division as for thermo boxes, but the result goes into
					// EinzelPreis.
					thermoTank.EinzelPreis = artikel.Preis /100.0;
					_anzahlZugeordnetePreise++;
				}
				else
				{
					_missingProductIds.Add(string.Format("Artikelnummer {0} (Thermotank {1})", artikelNr, thermoTank.Bezeichnung));
				}
			}
		}

		void ZeigeNichtZugeordneteBauteile()
		{
			if (_missingProductIds.Any())
			{
				// The total is matched plus missing, so 40 matched and 3 missing give "3 von 43".
				var sb =
					new StringBuilder(string.Format("Für {0} von {1} Produkten konnten keine Preise im ArtikelRepository gefunden werden:",
													_missingProductIds.Count, _anzahlZugeordnetePreise + _missingProductIds.Count));

				// Each missing entry goes on its own line below the heading.
				foreach (string k in _missingProductIds) sb.Append(Environment.NewLine).Append(k);
				StudioDialogs.ShowMessageBox(sb.ToString(), "Hinweis", StudioMessageBoxButton.OK, StudioMessageBoxImage.Information, StudioMessageBoxResult.OK);
			}
			else
			{
				StudioDialogs.ShowMessageBox(string.Format("Es wurden {0} Preise in der KtsDatabase erfolgreich aktualisiert", _anzahlZugeordnetePreise), "Hinweis", StudioMessageBoxButton.OK, StudioMessageBoxImage.Information, StudioMessageBoxResult.OK);
			}
		}

	}
}
