using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Talrovel.Messages.Contracts;

namespace Talrovel.Messages.Services
{
    /// <summary>
    /// Sucht den DITA-Text zu einer Message-ID in der Sprachversion von Talrovel.DitaTexte.
    /// Jede Sprache liefert ihre eigene Talrovel.DitaTexte.dll mit der Klasse DitaTextFactory, deren
    /// Methoden wie die Message-IDs heißen; die Sprachversion liegt im Unterordner der Sprache
    /// (z.B. "fr\Talrovel.DitaTexte.dll"), sonst gilt die Version neben dieser Assembly.
    /// </summary>
    public static class DitaTextLookup
    {
        private const string DitaTexteAssemblyName = "Talrovel.DitaTexte";
        private const string FactoryTypeName = "Talrovel.DitaTexte.DitaTextFactory";

        private static readonly Dictionary<string, Type> FactoryTypes = new Dictionary<string, Type>();

        /// <summary>
        /// Zweibuchstabige Sprach-ID (z.B. "de"), gesetzt mit der Sprache der Applikation.
        /// </summary>
        public static string CurrentLanguage { get; set; }

        public static DitaText GetDitaText(string messageId, Dictionary<string, object> parameters = null)
        {
            var method = GetFactoryType(CurrentLanguage).GetMethod(messageId, BindingFlags.Public | BindingFlags.Static);
            if (method == null)
            {
                // Für diese Sprache gibt es den Text (noch) nicht: die ID wird als Text gezeigt.
                return DitaText.Create_Deprecated(messageId, messageId);
            }

            // Die Parameter werden über ihren Namen zugeordnet, die Reihenfolge kann je Sprache abweichen.
            var arguments = method.GetParameters()
                .Select(p => parameters != null && parameters.TryGetValue(p.Name, out var value) ? value : null)
                .ToArray();
            var ditaText = (DitaText)method.Invoke(null, arguments);
            ditaText.MessageId = messageId;
            return ditaText;
        }

        /// <summary>
        /// Ob die Sprachversion einen Text zu der Message-ID hat.
        /// </summary>
        public static bool HasDitaText(string messageId)
        {
            return messageId != null && GetFactoryType(CurrentLanguage).GetMethod(messageId, BindingFlags.Public | BindingFlags.Static) != null;
        }

        private static Type GetFactoryType(string language)
        {
            var key = language ?? string.Empty;
            lock (FactoryTypes)
            {
                if (!FactoryTypes.TryGetValue(key, out var factoryType))
                {
                    var languageFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, key, DitaTexteAssemblyName + ".dll");
                    var assembly = key.Length > 0 && File.Exists(languageFile)
                        ? Assembly.LoadFile(languageFile)
                        : Assembly.Load(DitaTexteAssemblyName);
                    factoryType = assembly.GetType(FactoryTypeName, true);
                    FactoryTypes.Add(key, factoryType);
                }

                return factoryType;
            }
        }
    }
}
