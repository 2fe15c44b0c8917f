/*
 * Manufacturer contact and branding data, fixed at construction except for the settable icon
 * colour.
 */
using System;

namespace Talrovel.Material.Articles.Contract.Model
{
    public class Manufacturer
    {
        public Manufacturer(string id, string name, Uri website, string address, string telephone, string fax,
            string eMail, DateTime? lastChange, string logoFilename, string baufragenId, string baufragenIconColor)
        {
            // The Id is lowercased invariantly, so id lookups must compare against lowercase text.
            // A null id throws here. For example, "ACME" is stored as "acme".
            Id = id.ToLowerInvariant();
            Name = name;
            Website = website;
            Address = address;
            Telephone = telephone;
            Fax = fax;
            EMail = eMail;
            LastChange = lastChange;
            LogoFilename = logoFilename;
            BaufragenId = baufragenId;
            BaufragenIconColor = baufragenIconColor;
        }

        public string Id { get; }

        public string Name { get; }

        public Uri Website { get; }

        public string Address { get; }

        public string Telephone { get; }

        public string Fax { get; }

        public string EMail { get; }

        public DateTime? LastChange { get; }

        public string LogoFilename { get; }

        public string BaufragenId { get; }

        public string BaufragenIconColor { get; set; }
    }
}
