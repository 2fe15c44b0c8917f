/*
 * Loads every *.component file under a directory into memory, edits the Produktfolgen of those
 * components per article, and writes each one back to the file it came from. Articles are matched
 * to components by name. Each component has a top-level ProduktfolgenGruppe plus one per Gewerk,
 * and all add, delete and change operations search or fill these groups. Nothing reaches disk
 * until SaveAll, so edits from successive operations pile up on the same loaded objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;

namespace Talrovel.ProductTool;

internal class ComponentLibrary
{
    /// <summary>
    /// Keyed by the file path each component was loaded from, so SaveAll can write it back to the
    /// same place.
    /// </summary>
    private readonly IReadOnlyDictionary<string, Component> _components;

    public ComponentLibrary(string path)
    {
        var files = Directory.GetFiles(path, "*.component", SearchOption.AllDirectories);
        var components = new Dictionary<string, Component>();

        foreach (var file in files)
        {
            var component = XmlPersistenceManager.LoadBauteil(file);
            components.Add(file, component);
        }

        _components = components;
    }

    public IEnumerable<Component> Components => _components.Values;

    public void SaveAll()
    {
        foreach (var component in _components)
        {
            XmlPersistenceManager.SaveBauteilFile(component.Value, component.Key);
        }
    }

    internal void AddArticles(ArticeInfo[] newArticles)
    {
        foreach (var article in newArticles)
        {
            // Several components may share a name; the article is added to each of them.
            var components = Components.Where(c => c.Name == article.ComponentName).ToArray();

            if (!components.Any())
                Console.WriteLine($"Component '{article.ComponentName}' wurde nicht gefunden - Artikel: {article}");

            foreach (var component in components)
            {
                var added = false;

                // Gewerk groups are tried first without force, so they take the article only if
                // they already hold a Produktfolge with the row's name.
                foreach (var gewerk in component.ComponentProductInformation.GewerkListe)
                {
                    if (AddArticlesToProduktfolge(gewerk.ProduktfolgenGruppe, article, false))
                        added = true;
                }

                // If no Gewerk took the article and there is no top-level group, a new one is
                // created, named after the component Id, so the add below has somewhere to go.
                if (!added && component.ComponentProductInformation.ProduktfolgenGruppe == null)
                    component.ComponentProductInformation.ProduktfolgenGruppe = new ProduktfolgenGruppe(component.Id.ToString(), []);

                // Force is set only when nothing was added yet. For example, with no Produktfolge
                // "X" anywhere, a new "X" is created here. If a Gewerk already took the article,
                // this group still gets it only when it has its own "X".
                if (AddArticlesToProduktfolge(component.ComponentProductInformation.ProduktfolgenGruppe, article, !added))
                    added = true;

                if (!added)
                    Console.WriteLine($"Artikel '{article}' wurde nicht hinzugefügt!");
            }
        }
    }

    /// <summary>
    /// Removes the article by number from every Produktfolge, whatever its name, then adds it again
    /// under the Produktfolge named in the row.
    /// </summary>
    internal void ChangeProduktfolge(ArticeInfo[] articlesToChangeProdukfolge)
    {
        DeleteFromAllProduktfolgen(articlesToChangeProdukfolge);
        AddArticles(articlesToChangeProdukfolge);
    }

    private void DeleteFromAllProduktfolgen(ArticeInfo[] articles)
    {
        foreach (var article in articles)
        {
            foreach (var component in Components.Where(c => c.Name == article.ComponentName))
            {
                var gruppen = component.ComponentProductInformation.GewerkListe
                    .Select(g => g.ProduktfolgenGruppe)
                    .Append(component.ComponentProductInformation.ProduktfolgenGruppe);

                // Skips null groups, including a missing top-level group appended above.
                foreach (var gruppe in gruppen.Where(g => g != null))
                {
                    // Iterates a copy because Produktfolgen emptied here are removed from the
                    // group's list inside the loop.
                    foreach (var produktFolge in gruppe.Produktfolgen.ToArray())
                    {
                        var produkte = produktFolge.Produkte.Where(p => p.DatanormLink.ArtikelId == article.ArtikelNummer).ToArray();

                        foreach (var produkt in produkte)
                        {
                            produktFolge.Remove(produkt);
                        }

                        // remove Produktfolge if it became empty
                        if (produkte.Any() && !produktFolge.Produkte.Any())
                            gruppe.Produktfolgen.Remove(produktFolge);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Unlike ChangeProduktfolge, this only touches Produktfolgen whose name matches the row's
    /// Produktfolge, in the top-level group and in each Gewerk group.
    /// </summary>
    internal void DeleteArticles(ArticeInfo[] articlesToDelete)
    {
        foreach (var article in articlesToDelete)
        {
            foreach (var component in Components.Where(c => c.Name == article.ComponentName))
            {
                DeleteFromProduktfolge(component.ComponentProductInformation.ProduktfolgenGruppe, article);

                foreach (var gewerk in component.ComponentProductInformation.GewerkListe)
                {
                    DeleteFromProduktfolge(gewerk.ProduktfolgenGruppe, article);
                }
            }
        }
    }

    /// <summary>
    /// Returns true if the article ends up in a Produktfolge with the row's name. Only the first
    /// such Produktfolge is used, since the loop returns on its first pass, and an article number
    /// already there is not added twice. With force and no name match, a new Produktfolge holding
    /// just this item is appended.
    /// </summary>
    private bool AddArticlesToProduktfolge(ProduktfolgenGruppe produktfolgenGruppe, ArticeInfo article, bool force)
    {
        if (produktfolgenGruppe == null)
            return false;

        var produktFolgen = produktfolgenGruppe.Produktfolgen.Where(p => p.Name == article.Produktfolge).ToArray();

        foreach (var produktFolge in produktFolgen.ToArray())
        {
            if (!produktFolge.Produkte.Where(p => p.DatanormLink.ArtikelId == article.ArtikelNummer).Any())
            {
                produktFolge.Add(new ProduktfolgeItem
                {
                    DatanormLink = new(article.Hersteller, article.ArtikelNummer),
                    IsEnabled = true
                });
            }

            return true;
        }

        if (!Enumerable.Any(produktFolgen) && force)
        {
            var nextId = GetNextAvailableProdukfolgenId(produktfolgenGruppe);
            var newProduktfolge = new Produktfolge
            {
                Name = article.Produktfolge,
                Id = nextId.ToString()
            };
            newProduktfolge.Add(new ProduktfolgeItem
            {
                DatanormLink = new(article.Hersteller, article.ArtikelNummer),
                IsEnabled = true
            });
            produktfolgenGruppe.Produktfolgen.Add(newProduktfolge);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Highest numeric Id plus one, ignoring Ids that are not integers. For example, Ids "1", "3"
    /// and "a" give 4, and an empty group gives 1.
    /// </summary>
    private int GetNextAvailableProdukfolgenId(ProduktfolgenGruppe produktfolgenGruppe)
    {
        var max = 0;

        foreach (var item in produktfolgenGruppe.Produktfolgen)
        {
            if (int.TryParse(item.Id, out int value))
                max = Math.Max(value, max);
        }

        return max + 1;
    }

    private void DeleteFromProduktfolge(ProduktfolgenGruppe produktFolgenGruppe, ArticeInfo article)
    {
        if (produktFolgenGruppe == null)
            return;

        // Iterates a copy, since emptied Produktfolgen are removed from the group during the loop.
        // A matching Produktfolge that was already empty is removed as well.
        foreach (var produktFolge in produktFolgenGruppe.Produktfolgen.Where(p => p.Name == article.Produktfolge).ToArray())
        {
            foreach (var produkt in produktFolge.Produkte.Where(p => p.DatanormLink.ArtikelId == article.ArtikelNummer).ToArray())
            {
                produktFolge.Remove(produkt);
            }

            // remove Produktfolge if empty
            if (!produktFolge.Produkte.Any())
                produktFolgenGruppe.Produktfolgen.Remove(produktFolge);
        }
    }
}
