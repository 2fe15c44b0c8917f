/*
 * Collects the migration files for one persistence map from a directory, checks each file's
 * encoding and parses it into a PinkMigration. Any read failure becomes a PinkPersistanceException
 * that names the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Talrovel.Core.PinkPersistence.Exceptions;
using Talrovel.Core.PinkPersistence.Migration;

namespace Talrovel.Core.Hydraulic.OptionConverter
{
	internal static class PinkPersistenceTools
	{
		public static IEnumerable<PinkMigration> GetMigrations(string pinkMapDirectory, string mapName)
		{
			// A missing directory yields no migrations rather than an error.
			if (!Directory.Exists(pinkMapDirectory))
				return Enumerable.Empty<PinkMigration>();

			var migrations = new List<PinkMigration>();

			// Matches names that start with mapName and end in .pinkmigration, e.g.
			// TrinkwasserOptions_2.pinkmigration for mapName TrinkwasserOptions.
			foreach (var migrationFileName in Directory.GetFiles(pinkMapDirectory, mapName + "*" + ".pinkmigration"))
			{
				Encoding encoding = PinkMigrationIO.GetFileEncoding(migrationFileName);
				// Because && binds tighter than ||, UTF-8 always passes and ASCII passes only for
				// files of at most one line.
				if (!(encoding.Equals(Encoding.UTF8) || encoding.Equals(Encoding.ASCII) && File.ReadLines(migrationFileName).Count() <= 1))
					throw new PinkPersistanceException($"Es werden nur noch in UTF-8 kodierte Migrationsdateien unterstützt.\nGefundenes Encoding: '{encoding}'.\nDatei: '{Path.GetFileName(migrationFileName)}'.");

				try
				{
					using (var reader = new StreamReader(migrationFileName))
						migrations.Add(PinkMigrationIO.ReadFrom(reader));
				}
				catch (Exception e)
				{
					// Only the inner message is kept, prefixed with the file name.
					throw new PinkPersistanceException($"Fehler beim Lesen der Migrationsdatei '{Path.GetFileName(migrationFileName)}': " + e.Message);
				}
			}

			return migrations;
		}
	}
}
