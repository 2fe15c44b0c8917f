using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using Talrovel.Core.PinkPersistence.Archiv;
using Talrovel.Core.PinkPersistence.Exceptions;
using Talrovel.Core.PinkPersistence.Migration;
using Talrovel.Core.PinkPersistence.Schema;
using Talrovel.Common;

namespace Talrovel.Core.PinkPersistence.Utils
{
	/// <summary>
	/// Standardimplementierung des Services <see cref="IPinkImportUtils"/>.
	/// </summary>
	public class PinkImportUtils : IPinkImportUtils
	{
		#region Public / Implementation of IPinkImportUtils

		/// <summary>
		/// Verzeichnis, welches die aktuellen <see cref="PinkMap"/>s und Migrationsdateien enthält.
		/// </summary>
		public string PinkMapDirectory { get; }

		/// <inheritdoc cref="IPinkImportUtils"/>
		public PinkImportUtils(string pinkMapDirectory)
		{
			PinkMapDirectory = pinkMapDirectory;
		}

		/// <summary>
		/// Lädt eine <see cref="PinkMap"/>.
		/// </summary>
		/// <param name="mapName">Name der <see cref="PinkMap"/>.</param>
		/// <returns>Die geladene <see cref="PinkMap"/>.</returns>
		private PinkMap GetPinkMap(string mapName)
		{
			return PinkMap.ReadFromFile(Path.Combine(PinkMapDirectory, mapName + ".pinkmap"));
		}

		/// <inheritdoc/>
		public Optional<T> LoadModel<T>(string fileName, PinkArchiv archiv, string mapName) where T : new()
		{
			return LoadModel<T>(fileName, archiv, mapName, out _, out _);
		}

		/// <inheritdoc/>
		public Optional<T> LoadModel<T>(string fileName, PinkArchiv archiv, string mapName, out SemanticVersion mapVersion, out SemanticVersion versionLoaded) where T : new()
		{
			mapVersion = null;
			versionLoaded = null;

			if (archiv == null)
			{
				return Optional<T>.None();
			}

			string filePath = archiv.ProvidePath(fileName + ".xml");

			return File.Exists(filePath)
				? Optional<T>.Some(LoadModel<T>(filePath, mapName, out mapVersion, out versionLoaded))
				: Optional<T>.None();
		}

		/// <inheritdoc/>
		public T LoadModel<T>(string filePath, string mapName) where T : new()
		{
			return LoadModel<T>(filePath, mapName, out _, out _);
		}

		/// <inheritdoc/>
		public T LoadModel<T>(string filePath, string mapName, out SemanticVersion mapVersion, out SemanticVersion versionLoaded) where T : new()
		{
			PinkSerializer serializer = CreatePinkSerializer(mapName);
			T result = serializer.Deserialize<T>(filePath);

			mapVersion = serializer.Version;
			versionLoaded = serializer.LastVersionLoaded;

			return result;
		}

		/// <inheritdoc/>
		public PinkSerializer CreatePinkSerializer(string mapName)
		{
			return new PinkSerializer(GetPinkMap(mapName)) { Migrations = GetMigrations(mapName).ToArray() };
		}
		#endregion
		#region Internals

		/// <summary>
		/// Liest alle verfügbaren Migrationsdateien von der Platte.
		/// </summary>
		/// <param name="mapName">Der Map Name von dem die Migrationen eingelesen werden sollen.</param>
		/// <returns>Alle gefundenen Migrationen.</returns>
		/// <exception cref="PinkPersistanceException">Wenn die Migrationsdatei nicht UTF-8 kodiert ist (ASCII nur bei höchstens einer Zeile) oder nicht gelesen werden kann.</exception>
		private IEnumerable<PinkMigration> GetMigrations(string mapName)
		{
			if (!Directory.Exists(PinkMapDirectory))
			{
				return Enumerable.Empty<PinkMigration>();
			}
			List<PinkMigration> result = new List<PinkMigration>();
			foreach (string pinkMigrationFile in Directory.GetFiles(PinkMapDirectory, mapName + "*.pinkmigration"))
			{
				Encoding encoding = PinkMigrationIO.GetFileEncoding(pinkMigrationFile);
				if (!encoding.Equals(Encoding.UTF8))
				{
					if (!(encoding.Equals(Encoding.ASCII) && File.ReadLines(pinkMigrationFile).Count() <= 1))
					{
						throw new PinkPersistanceException(string.Format("Es werden nur noch in UTF-8 kodierte Migrationsdateien unterstützt.\nGefundenes Encoding: '{0}'.\nDatei: '{1}'.", encoding, Path.GetFileName(pinkMigrationFile)));
					}
				}
				try
				{
					using (StreamReader reader = new StreamReader(pinkMigrationFile))
					{
						result.Add(PinkMigrationIO.ReadFrom(reader));
					}
				}
				catch (Exception ex)
				{
					throw new PinkPersistanceException("Fehler beim Lesen der Migrationsdatei '" + Path.GetFileName(pinkMigrationFile) + "': " + ex.Message);
				}
			}
			return result;
		}
		#endregion
	}
}
