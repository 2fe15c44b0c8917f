/*
 * Reads product sets from one or more XML files into the ProductSet model, and can write the
 * XML-bound form back. The constructor only stores the file names. The first enumeration runs the
 * Lazy, which loads each file in turn through LoadProduktSets and LoadProductSet and keeps the
 * combined list. Later enumerations reuse that list without rereading any file. SaveProductSet
 * works directly on the persistence types and never touches the cached list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.ProductSet.Persistence;

namespace Talrovel.Material.ProductSet;

public class ProductSetCollection : IEnumerable<ProductSet>
{
    /// <summary>
    /// With the default Lazy mode, an exception thrown while loading is cached and rethrown on
    /// every later enumeration.
    /// </summary>
    private readonly Lazy<List<ProductSet>> _items;

    public ProductSetCollection(params string[] fileNames)
    {
        _items = new Lazy<List<ProductSet>>(() => LoadProduktSets(fileNames));
    }

    public IEnumerator<ProductSet> GetEnumerator()
    {
        return _items.Value.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    /// <summary>
    /// As an iterator, it opens the file only when enumeration starts, and the reader is disposed
    /// when enumeration finishes or the enumerator is disposed.
    /// </summary>
    public static IEnumerable<ProductSet> LoadProductSet(string productSetFileName)
    {
        var xmlSerializer = new XmlSerializer(typeof(productSets));

        using (var xmlTextReader = new XmlTextReader(productSetFileName))
        {
            // With no resolver, external DTDs and entities are not fetched while parsing.
            xmlTextReader.XmlResolver = null;
            productSets productSets = (productSets) xmlSerializer.Deserialize(xmlTextReader);

            // A file without productSet elements yields nothing. Parts and conditions become null
            // rather than empty when their XML list element is absent.
            foreach (var sourceProductSet in productSets.productSet ?? new productSet[0])
                yield return new ProductSet
                {
                    ArticleLink = new ArticleLink(sourceProductSet.manufacturerId, sourceProductSet.articleNumber),
                    Name = sourceProductSet.name,
                    ProductSetParts = sourceProductSet.productSetParts?.Select(part => new ProductSetPart
                    {
                        ArticleLink = new ArticleLink(part.manufacturerId, part.articleNumber),
                        Name = part.name
                    }).ToArray(),
                    ProductSetConditions = sourceProductSet.equalityProductSetConditions?.Select(con =>
                        new EqualityProductSetCondition
                        {
                            Field = con.fieldName
                        }).ToArray()
                };
        }
    }

    /// <summary>
    /// Overwrites the target file with indented UTF-8 XML.
    /// </summary>
    public static void SaveProductSet(string productSetFileName, productSets productSets)
    {
        var xmlSerializer = new XmlSerializer(typeof(productSets));
        var settings = new XmlWriterSettings {Indent = true, Encoding = System.Text.Encoding.UTF8};

        using (XmlWriter xmlWriter = XmlWriter.Create(productSetFileName, settings))
            xmlSerializer.Serialize(xmlWriter, productSets);
    }

    /// <summary>
    /// Files are read in the given order and all their sets are appended, so duplicates across
    /// files are kept. An exception from any file aborts the whole load.
    /// </summary>
    internal List<ProductSet> LoadProduktSets(IEnumerable<string> fileNames)
    {
        var productSets = new List<ProductSet>();

        foreach (var fileName in fileNames) productSets.AddRange(LoadProductSet(fileName));

        return productSets;
    }
}
