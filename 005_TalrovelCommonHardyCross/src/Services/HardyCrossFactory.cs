/*
 * Builds a HardyCrossCalculation with its default settings and overrides six of them when a
 * config.txt exists in the given directory, or else in a hardycross folder on the user's desktop.
 * The file is first read into a key/value dictionary, then each known key is applied; without the
 * file the defaults come back unchanged.
 */
namespace Talrovel.Common.HardyCross.Services {
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;

    public static class HardyCrossFactory {
        /// <summary>
        /// Key names as they must appear before the '=' in config.txt; matching is case-sensitive
        /// and surrounding whitespace is not trimmed.
        /// </summary>
        private const string CheckForDiscontinuities = "CheckForDiscontinuities";
        private const string DebugMode = "DebugMode";
        private const string ErrorThresholdInHPa = "ErrorThresholdInHPa";
        private const string WarningThresholdInHPa = "WarningThresholdInHPa";
        private const string EnableLoopPreparation = "EnableLoopPreparation";
        private const string EnableModificationOfLoopsDuringIteration = "EnableModificationOfLoopsDuringIteration";

        public static HardyCrossCalculation CreateCalculation(string configDirectory = null) {
            // Set default configuration first.
            var calculation = new HardyCrossCalculation();

            if (configDirectory == null) {
                // By default read the configuration file from the desktop.
                var desktopDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                configDirectory = Path.Combine(desktopDirectory, "hardycross");
            }

            var configFile = Path.Combine(configDirectory, "config.txt");

            if (File.Exists(configFile)) {
                // If the file exists apply the settings from the configuration file.
                var kvs = ReadKeyValuePairs(configFile);

                // For the four flags a missing key yields false, and the calculation's current
                // value only matters as IsTrue's fallback when the key is present with an
                // unrecognized value.
                calculation.CheckForDiscontinuities = kvs.ContainsKey(CheckForDiscontinuities) && IsTrue(kvs[CheckForDiscontinuities], calculation.CheckForDiscontinuities);
                calculation.DebugMode = kvs.ContainsKey(DebugMode) && IsTrue(kvs[DebugMode], calculation.DebugMode);
                // Thresholds keep their current value when absent; a present value is parsed with
                // invariant culture, so '2.5' reads the same everywhere and a malformed value
                // makes double.Parse throw.
                calculation.ErrorThresholdInHPa = kvs.ContainsKey(ErrorThresholdInHPa) ? double.Parse(kvs[ErrorThresholdInHPa], CultureInfo.InvariantCulture) : calculation.ErrorThresholdInHPa;
                calculation.WarningThresholdInHPa = kvs.ContainsKey(WarningThresholdInHPa) ? double.Parse(kvs[WarningThresholdInHPa], CultureInfo.InvariantCulture) : calculation.WarningThresholdInHPa;
                calculation.EnableLoopPreparation = kvs.ContainsKey(EnableLoopPreparation) && IsTrue(kvs[EnableLoopPreparation], calculation.EnableLoopPreparation);
                calculation.EnableModificationOfLoopsDuringIteration = kvs.ContainsKey(EnableModificationOfLoopsDuringIteration) && IsTrue(kvs[EnableModificationOfLoopsDuringIteration], calculation.EnableModificationOfLoopsDuringIteration);
            }

            return calculation;
        }

        private static bool IsTrue(string v, bool defaultValue) {
            // 'true' is accepted in any letter case and '1' only exactly; anything else, including
            // 'false' or '0', returns defaultValue.
            if (v.ToLowerInvariant() == "true") return true;
            if (v == "1") return true;
            return defaultValue;
        }

        private static Dictionary<string, string> ReadKeyValuePairs(string configFile) {
            string[] lines = File.ReadAllLines(configFile);
            var configuration = new Dictionary<string, string>();
            foreach (var line in lines) {
                // Lines starting with ';' are treated as comments.
                if (line.StartsWith(";")) continue;

                int pos = line.IndexOf('=');
                if (pos == -1) continue;

                // Splitting at the first '=' keeps any later ones in the value: 'a=b=c' gives key
                // 'a' and value 'b=c'.
                var key = line.Substring(0, pos);
                var value = line.Substring(pos + 1);

                // A repeated key overwrites the earlier entry, so the last occurrence in the file
                // wins.
                if (configuration.ContainsKey(key)) {
                    configuration[key] = value;
                } else {
                    configuration.Add(key, value);
                }
            }

            return configuration;
        }
    }
}
