/*
 * Wraps PinkObjectListSerializer with XML reading and writing and with version migration. Writing
 * turns the object into a pinkObjectList and writes it with XmlSerializer to a file or a string.
 * Reading parses the stored version, refuses data newer than the map's Version, and applies
 * PinkMigration steps until the stored list reaches that version. Only after that does it rebuild
 * the object graph. Both read paths follow the same sequence of checks.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Talrovel.Core.PinkPersistence.Exceptions;
using Talrovel.Core.PinkPersistence.Migration;
using Talrovel.Core.PinkPersistence.Schema;
using Talrovel.Core.PinkPersistence.XML;

namespace Talrovel.Core.PinkPersistence
{
	public class PinkSerializer
	{
		private readonly PinkObjectListSerializer _pinkObjectListSerializer;

		public SemanticVersion Version { get; }

		/// <summary>
		/// Set on every read attempt right after the version is parsed, so it is null after an
		/// unparsable version and still set when a later step throws.
		/// </summary>
		public SemanticVersion LastVersionLoaded { get; private set; }

		public PinkSerializer(
			PinkMap pinkMap)
		{
			this.Version = pinkMap.Version;
			this._pinkObjectListSerializer = new PinkObjectListSerializer(pinkMap);
		}

		/// <summary>
		/// Must be assigned before reading data older than Version, because TryGetMigration
		/// enumerates it; data already at Version never touches it.
		/// </summary>
		public IEnumerable<PinkMigration> Migrations { get; set; }

		public void Serialize(
			object obj,
			string formatName,
			string filename)
		{
			var objectList = this.CreateObjectList(
				obj,
				formatName);

			using (var sw = new StreamWriter(filename))
			{
				WriteXml(sw, objectList);
			}
		}

		public string Serialize(
			object obj,
			string formatName)
		{
			var objectList = this.CreateObjectList(
				obj,
				formatName);

			// WriteXml closes the writer and so flushes it into the memory stream; ToArray still
			// returns the bytes after the stream is closed, and they are decoded as UTF-8.
			using (var memoryStreamxxx = new MemoryStream())
			{
				using (var sw = new StreamWriter(memoryStreamxxx))
				{
					WriteXml(sw, objectList);
					return Encoding.UTF8.GetString(memoryStreamxxx.ToArray());
				}
			}
		}

		/// <summary>
		/// Closes the writer it is given, so the writer and its underlying stream cannot be used
		/// after this call.
		/// </summary>
		public static void WriteXml(
			StreamWriter writer,
			pinkObjectList objectList)
		{
			var xs = new XmlSerializer(typeof(pinkObjectList));
			xs.Serialize(writer, objectList);

			writer.Close();
		}

		private pinkObjectList CreateObjectList(
			object obj,
			string formatName)
		{
			return this._pinkObjectListSerializer.Serialize(obj, formatName);
		}

		public T Deserialize<T>(
			string filename)
		{
			XmlSerializer xs = new XmlSerializer(typeof(pinkObjectList));

			pinkObjectList pinkObjectList;

			using (StreamReader sr = new StreamReader(filename))
			{
				pinkObjectList = (pinkObjectList)xs.Deserialize(sr);
				sr.Close();
			}

			var semanticVersion = SemanticVersion.TryParse(pinkObjectList.version);

			this.LastVersionLoaded = semanticVersion;

			// This check comes before the comparisons because the version operators dereference
			// both sides and would fail on null.
			if (semanticVersion == null)
			{
				throw new PinkPersistanceException(
					"Version kann nicht geparst werden: '" + pinkObjectList.version + "'");
			}

			if (semanticVersion > this.Version)
			{
				throw new CannotLoadNewVersionException(
					semanticVersion,
					this.Version,
					$"Die Datei '{filename}' wurde mit einer neueren Version ({semanticVersion}) erzeugt, die aktuelle Version ist {this.Version}.");
			}

			var currentVersion = semanticVersion;
			// Each step moves currentVersion to the chosen migration's target. For example, from
			// 1.0.0 toward 1.3.0 with migrations 1.0.0→1.2.0 and 1.2.0→1.3.0, the loop runs twice.
			while (currentVersion < this.Version)
			{
				var migration = this.TryGetMigration(currentVersion, this.Version);
				if (migration == null)
				{
					throw new CannotMigrateToPinkMapVersionException(
						currentVersion,
						semanticVersion,
						this.Version,
						$"Die Datei '{filename}' mit Version {semanticVersion} kann nicht importiert werden, da keine passende Migration auf die aktuelle Version {this.Version} vorhanden ist. Es konnte nur bis Version {currentVersion} migriert werden.");
				}

				// The exception handler is passed on so the migration can consult its list of type
				// names to pass over.
				pinkObjectList = migration.Migrate(
					pinkObjectList,
					this._pinkObjectListSerializer.PinkObjectExceptionHandler);
				currentVersion = migration.TargetVersion;
			}

			if (Equals(currentVersion, this.Version))
			{
				return this._pinkObjectListSerializer.Deserialize<T>(
					pinkObjectList);
			}
			else
			{
				throw new CannotMigrateToPinkMapVersionException(
					currentVersion,
					semanticVersion,
					this.Version,
					$"Die Datei '{filename}' mit Version {semanticVersion} kann nicht importiert werden, da keine passende Migration auf die aktuelle Version {this.Version} vorhanden ist. Es wurde \"zu weit\" migriert, bis Version {currentVersion}.");
			}
		}

		/// <summary>
		/// Runs the same version check, migration and rebuild steps as the file overload, reading
		/// the XML from a UTF-8 encoding of the string.
		/// </summary>
		public T DeserializeFromString<T>(string xmlString)
		{
			using (var memoryStreamxxx = new MemoryStream(Encoding.UTF8.GetBytes(xmlString)))
			{
				XmlSerializer xs = new XmlSerializer(typeof(pinkObjectList));

				pinkObjectList pinkObjectList;

				using (StreamReader sr = new StreamReader(memoryStreamxxx))
				{
					pinkObjectList = (pinkObjectList)xs.Deserialize(sr);
					sr.Close();
				}

				var semanticVersion = SemanticVersion.TryParse(pinkObjectList.version);

				this.LastVersionLoaded = semanticVersion;

				if (semanticVersion == null)
				{
					throw new PinkPersistanceException(
						"Version kann nicht geparst werden: '" + pinkObjectList.version + "'");
				}

				if (semanticVersion > this.Version)
				{
					throw new CannotLoadNewVersionException(
						semanticVersion,
						this.Version,
						$"Der XML-String wurde mit einer neueren Version ({semanticVersion}) erzeugt, die aktuelle Version ist {this.Version}.");
				}

				var currentVersion = semanticVersion;
				while (currentVersion < this.Version)
				{
					var migration = this.TryGetMigration(currentVersion, this.Version);
					if (migration == null)
					{
						throw new CannotMigrateToPinkMapVersionException(
							currentVersion,
							semanticVersion,
							this.Version,
							$"Der XML-String mit Version {semanticVersion} kann nicht importiert werden, da keine passende Migration auf die aktuelle Version {this.Version} vorhanden ist. Es konnte nur bis Version {currentVersion} migriert werden.");
					}

					pinkObjectList = migration.Migrate(
						pinkObjectList,
						this._pinkObjectListSerializer.PinkObjectExceptionHandler);
					currentVersion = migration.TargetVersion;
				}

				if (Equals(currentVersion, this.Version))
				{
					return this._pinkObjectListSerializer.Deserialize<T>(
						pinkObjectList);
				}
				else
				{
					throw new CannotMigrateToPinkMapVersionException(
						currentVersion,
						semanticVersion,
						this.Version,
						$"Der XML-String mit Version {semanticVersion} kann nicht importiert werden, da keine passende Migration auf die aktuelle Version {this.Version} vorhanden ist. Es wurde \"zu weit\" migriert, bis Version {currentVersion}.");
				}
			}
		}

		public static Stream GenerateStreamFromString(string s)
		{
			var stream = new MemoryStream();
			var writer = new StreamWriter(stream);
			writer.Write(s);
			writer.Flush();
			// The position is rewound so readers start at the first byte; the writer is left
			// undisposed because disposing it would close the stream.
			stream.Position = 0;
			return stream;
		}

		/// <summary>
		/// Considers only migrations that start exactly at currentVersion and do not go past
		/// targetVersion, and picks the one whose target is highest. For example, with 1.0.0→1.1.0
		/// and 1.0.0→1.2.0 while aiming at 1.3.0, it returns the migration to 1.2.0. It returns
		/// null when none fits.
		/// </summary>
		private PinkMigration TryGetMigration(SemanticVersion currentVersion, SemanticVersion targetVersion)
		{
			var migrations = this.Migrations.Where(m => Equals(m.SourceVersion, currentVersion)
				&& (m.TargetVersion < targetVersion || Equals(m.TargetVersion, targetVersion))).ToArray();

			if (!migrations.Any())
			{
				return null;
			}

			// Nimm erstmal "irgendeine" Migration.
			var migration = migrations.First();

			// Nimm ggf. passendere Migrationen (die nämlich zu targetVersion führt).
			foreach (var otherMigration in migrations.Skip(1))
			{
				if (otherMigration.TargetVersion > migration.TargetVersion)
				{
					migration = otherMigration;
				}
			}

			return migration;
		}
	}
}
