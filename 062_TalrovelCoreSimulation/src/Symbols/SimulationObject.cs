/*
 * Holds the identity, article texts and article link shared by simulation objects, read from a
 * serialized model in the constructor and written back by Save<T>. Short texts are fetched from
 * the material repository only when the model names both a manufacturer id and an article id. The
 * product image and manufacturer logo are created on first read and cached, and CreateDatanormLink
 * drops the cached image whenever the link changes. Subclasses raise PropertyChanged through
 * OnPropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Simulation.Contracts.Model;
using Talrovel.Core.Simulation.Extensions;
using Talrovel.Core.Simulation.Messages;

namespace Talrovel.Core.Simulation.Symbols
{
	public class SimulationObject : INotifyPropertyChanged
	{
		#region Private Fields

		private readonly IManufacturerRepository _manufacturerRepository;
		private readonly IMaterialRepository _materialRepository;
		private Bitmap _image;
		private Bitmap _manufacturerLogo;

		#endregion Private Fields

		#region Public Events

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion Public Events

		#region Public Properties
		public DatanormLink DatanormLink { get; protected set; } = DatanormLink.Empty;

		public virtual string Description { get; }

		public string Handle { get; set; }

		public string Id { get; set; }

		/// <summary>
		/// A null result is not cached, so each read asks the repository again until an image is
		/// found.
		/// </summary>
		public Bitmap Image => _image ?? (_image = CreateImage());

		public Bitmap ManufacturerLogo => _manufacturerLogo ?? (_manufacturerLogo = this.CreateManufacturerLogo(_manufacturerRepository));

		public virtual SimulationMessage[] Messages => Array.Empty<SimulationMessage>();

		public string Oks { get; set; }

		public string ShortText1 { get; private set; }

		public string ShortText2 { get; private set; }

		public string UserText { get; private set; }
		#endregion Public Properties

		#region Internal Constructors

		protected SimulationObject(
			IMaterialRepository materialRepository,
			IManufacturerRepository manufacturerRepository,
			simulationObject model = null)
		{
			_materialRepository = materialRepository;
			_manufacturerRepository = manufacturerRepository;
			// Without a model only the repositories are set, and every other property keeps its
			// default.
			if (model != null)
			{
				Talrovel.Material.Articles.Contract.IArticle material = null;
				if (model.artikelId != null && model.herstellerId != null)
				{
					material = materialRepository.TryGetArticle(new Talrovel.Material.Articles.Contract.Model.ArticleLink(model.herstellerId, model.artikelId));
				}
				ShortText1 = material?.ShortText1;
				ShortText2 = material?.ShortText2;
				Id = model.id;
				Handle = model.handle;
				UserText = model.text;
				Description = model.description;
				CreateDatanormLink(model.herstellerId, model.artikelId);
				Oks = model.OKS;
			}
		}

		#endregion Internal Constructors

		#region Public Methods

		/// <summary>
		/// Copies identity, texts, link and the source's cached bitmaps; Description and Oks keep
		/// their current values.
		/// </summary>
		public virtual void Assign(SimulationObject symbol)
		{
			Id = symbol.Id;
			Handle = symbol.Handle;
			ShortText1 = symbol.ShortText1;
			ShortText2 = symbol.ShortText2;
			UserText = symbol.UserText;
			CreateDatanormLink(symbol.DatanormLink.HerstellerId, symbol.DatanormLink.ArtikelId);
			// Must come after CreateDatanormLink, which clears _image; reading the source's
			// properties creates its bitmaps if they are not yet cached.
			_manufacturerLogo = symbol.ManufacturerLogo;
			_image = symbol.Image;
		}

		/// <summary>
		/// Writes the shared fields into a new model of type T; subclasses add their own fields
		/// afterwards, as ElectronicValve does.
		/// </summary>
		public T Save<T>() where T: simulationObject, new()
		{
			var model = new T();
			model.id = Id;
			model.handle = Handle;
			model.shortText1 = ShortText1;
			model.shortText2 = ShortText2;
			model.text = UserText;
			model.herstellerId = DatanormLink.HerstellerId;
			model.artikelId = DatanormLink.ArtikelId;
			model.description = Description;
			model.OKS = Oks;
			return model;
		}
		#endregion Public Methods

		#region Protected Methods

		protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion Protected Methods

		#region Private Methods
		private void CreateDatanormLink(string herstellerId, string artikelId)
		{
			_image = null;
			// An id that is null or empty yields DatanormLink.Empty, which CreateImage treats as
			// having no article.
			DatanormLink = string.IsNullOrEmpty(herstellerId) || string.IsNullOrEmpty(artikelId) ? DatanormLink.Empty : new DatanormLink(herstellerId, artikelId);
		}

		private Bitmap CreateImage()
		{
			if (DatanormLink == DatanormLink.Empty || _materialRepository == null) return null;
			return _materialRepository.TryGetBitmap(DatanormLink.ToArticleLink());
		}

		#endregion Private Methods
	}
}
