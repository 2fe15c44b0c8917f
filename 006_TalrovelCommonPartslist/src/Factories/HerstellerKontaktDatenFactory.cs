/*
 * Assembles a manufacturer's contact details as text. It writes one line per non-empty field, in
 * this order: address, telephone, fax, e-mail, website.
 */
using System;
using System.Text;

using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Common.Partslist.Factories
{
    public class HerstellerKontaktDatenFactory
    {
        public static string CreateHerstellerKontaktDaten(ManufacturerData manufacturer)
        {
            var sb = new StringBuilder();

            AppendIfNotEmpty(sb, manufacturer.Address);
            AppendIfNotEmpty(sb, manufacturer.Telephone, "Telefon ");
            AppendIfNotEmpty(sb, manufacturer.Fax, "Fax ");
            AppendIfNotEmpty(sb, manufacturer.EMail);
            // The website is converted to text only when present. A null website stays null and is
            // then skipped.
            AppendIfNotEmpty(sb, manufacturer.Website?.ToString());

            return sb.ToString();
        }

        /// <summary>
        /// Null or empty values are skipped entirely, so no blank lines appear. A prefix is written
        /// only in front of a value that is present. Every written line ends with
        /// Environment.NewLine, including the last one.
        /// </summary>
        private static void AppendIfNotEmpty(StringBuilder builder, string zeile, string prefix = null)
        {
            if (!string.IsNullOrEmpty(zeile))
            {
                if (!string.IsNullOrEmpty(prefix))
                {
                    builder.Append(prefix);
                }

                builder.Append(zeile);
                builder.Append(Environment.NewLine);
            }
        }
    }
}
