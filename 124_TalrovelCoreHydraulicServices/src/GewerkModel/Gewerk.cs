using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Imaging;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Text;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Core.Hydraulic.Services.GewerkModel
{
    [Serializable]
    public class Gewerk : IGewerk
    {
        public static readonly Gewerk HeizUndKühlLast;
        private static readonly Dictionary<string, Gewerk> RegistrierteGewerke = new Dictionary<string, Gewerk>();

        /// <summary>
        /// The heat-load trade (102's heat-load tool window reads it): the building drawn for the heat-load program
        /// (166's trade id HH), with no pipe media.
        /// </summary>
        static Gewerk()
        {
            HeizUndKühlLast = new Gewerk("HeizUndKühlLast", "HH", 0, "Heiz- und Kühllast", "Heiz- und Kühllast des Gebäudes",
                new Medium[0], Medium.Unspecified, null, new string[0]);
        }

        /// <summary>
        /// Each tag string becomes a Tag once, here. A null tags array throws at construction.
        /// </summary>
        public Gewerk(string id, string oldId, int priority, string name, string description, Medium[] medien, Medium defaultMedium, string imageFileName, string[] tags)
        {
            Id = id;
            OldId = oldId;
            Priority = priority;
            Name = name;
            Description = description;
            Medien = medien;
            DefaultMedium = defaultMedium;
            ImageFileName = imageFileName;
            Tags = tags.Select(x => new Tag(x)).ToArray();
        }

        public Tag[] Tags { get; set; }

        /// <summary>
        /// Returns a new array on each read, so changing it does not change the registry. The order
        /// follows dictionary enumeration, not Priority.
        /// </summary>
        public static Gewerk[] Gewerke
        {
            get { return RegistrierteGewerke.Values.ToArray(); }
        }

        /// <summary>
        /// Registers the gewerk under its Id. A later gewerk with the same Id replaces the earlier
        /// one without an error.
        /// </summary>
        public static void AddGewerk(Gewerk gewerk)
        {
            RegistrierteGewerke[gewerk.Id] = gewerk;
        }

        /// <summary>
        /// Alte Gewerk-Id. Wird verwendet, um alte Hydraulikmodelle in neue Gewerke umzuwandeln.
        /// </summary>
        public string OldId { get; set; }

        /// <summary>
        /// Gewerk-Id. Wird als Key in Dictionaries verwendet.
        /// </summary>
        public string Id { get; private set; }

        public string Description { get; protected set; }

        public IEnumerable<Medium> Medien { get; set; }

        public string Name { get; protected set; }

        public Medium ActiveMedium { get; set; }

        public Medium DefaultMedium { get; set; }

        /// <summary>
        /// Die Gewerke werden in der Gewerk-Auswahlliste nach dieser Priorität aufsteigend/abteigend geordnet (Medien).
        /// </summary>
        public int Priority { get; protected set; }

        /// <summary>
        /// Lists that bind gewerke without a template show the name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Each read builds a new BitmapImage from the resource, so cache the result if it is read
        /// often.
        /// </summary>
        public BitmapImage Image
        {
            get { return ImageHelper.CreateBitmapImageFromResource(this, ImageFileName); }
        }

        public string ImageFileName { get; set; }

        /// <summary>
        /// A trade known only by its id (the drinking-water trade): the id is also its old id and
        /// name, with no media, image or tags.
        /// </summary>
        public Gewerk(string id) : this(id, id, 0, id, id, new Medium[0], default(Medium), null, new string[0])
        {
        }
    }
}
