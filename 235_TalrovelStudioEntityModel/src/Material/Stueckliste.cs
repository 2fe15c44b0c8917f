/*
 * A bill of materials that holds a list of StuecklistenItem, shown in a property grid with a
 * German display name and an edit hint. ToString joins the items, or falls back to the type name
 * when the list is null.
 */
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Xml.Serialization;
using Talrovel.Studio.Alnolin.Domain.BillOfMaterial;

namespace Talrovel.Studio.EntityModel.Material
{
    public class Stueckliste
    {
        List<StuecklistenItem> artikel;


		[DisplayName("Stückliste / Zubehör")]
		[Description("Zum Bearbeiten den [...] Button betätigen")]
        public List<StuecklistenItem> Artikel
        {
            get
            {
                return artikel;
            }
            set
            {
                artikel = value;
            }
        }


        public override string ToString()
        {
            if (artikel != null)
            {
                StringBuilder sb = new StringBuilder();
                // Each item's text is followed by a space. Items with Menge 2, Artikel A and Menge
                // 1, Artikel B give "<2x> A <1x> B " with a trailing space, and an empty list
                // gives an empty string.
                artikel.ForEach(i => sb.Append(i + " "));

                return sb.ToString();
            }
            else
            {
                return base.ToString();
            }

        }
    }
}
