/*
 * Loads accessory rules and indexes them in a condition tree so the rules matching a piece can be
 * found by walking only the branches its property values satisfy. Each tree level stands for one
 * condition field. The rule's condition for that field gives the item's accepted values, and a
 * null value list matches anything. Every rule therefore descends through all levels and is stored
 * on the item it reaches last.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Partslist.Model;
using Talrovel.Material.Articles.Model.Accessories;
using Talrovel.Material.Articles.Persistence;
using Talrovel.Material.Articles.Persistence.Xml;

namespace Talrovel.Common.Partslist.Services.Zubehör
{
  public class RegelRepository : IRegelRepository
  {
    /// <summary>
    /// Fields ordered by how many conditions use them, fewest first; this is the level order from
    /// root to leaf.
    /// </summary>
    private TreeLevel[] _levelList;
    private RuleTreeItem[] _rootItems;

    public RegelRepository(string[] zubehörFiles)
    {
      Initialize(XmlRegelReader.LoadRegeln(zubehörFiles, false));
    }

    public IEnumerable<AccessoryRule> GetRules(Stück stück)
    {
      return GetRules(stück, _rootItems);
    }

    /// <summary>
    /// Collects the rules of every matching item and recurses into its children. Because all rules
    /// sit at the deepest level, only complete paths contribute rules.
    /// </summary>
    private IEnumerable<AccessoryRule> GetRules(Stück stück, IEnumerable<RuleTreeItem> items)
    {
      var rules = new List<AccessoryRule>();
      // An item matches when it has no value list or when the piece's value for its field is in
      // the list.
      var matchingItems = items.Where(i => i.Values == null || i.Values.Contains(stück.TryGetProperty(i.Field)));
      foreach (RuleTreeItem matchingItem in matchingItems)
      {
        rules.AddRange(matchingItem.Reglen);
        rules.AddRange(GetRules(stück, matchingItem.ChildItems));
      }
      return rules;
    }

    private class RuleTreeItem
    {
      public List<RuleTreeItem> ChildItems { get; } = new List<RuleTreeItem>();

      public RuleTreeItem(string field, string[] values)
      {
        Field = field;
        Values = values;
      }

      public List<AccessoryRule> Reglen { get; } = new List<AccessoryRule>();

      public string Field { get; }
      public string[] Values { get; }
    }

    /// <summary>
    /// Counts how many conditions across all rules name the field. It starts at 1 because it is
    /// created on the first occurrence.
    /// </summary>
    private class TreeLevel
    {
      public TreeLevel(string fieldname)
      {
        Fieldname = fieldname;
        Count = 1;
      }

      public int Count { get; private set; }

      public string Fieldname { get; }

      public void IncCount()
      {
        Count++;
      }
    }

    private void Initialize(AccessoryRule[] rules)
    {
      var ruleTreeItems = new List<RuleTreeItem>();
      var levelDictionary = new Dictionary<string, TreeLevel>();
      foreach (AccessoryRule rule in rules)
        foreach (AccessoryCondition condition in rule.Conditions)
          if (levelDictionary.ContainsKey(condition.FieldName))
            levelDictionary[condition.FieldName].IncCount();
          else levelDictionary.Add(condition.FieldName, new TreeLevel(condition.FieldName));

      // For example, if "DN" appears in one condition and "Typ" in three, DN forms the root level,
      // and a rule with only Typ=X gets the path DN(any) then Typ[X].
      _levelList = levelDictionary.Values.OrderBy(l => l.Count).ToArray();
      foreach (AccessoryRule rule in rules)
      {
        var items = ruleTreeItems;
        RuleTreeItem item = null;
        foreach (TreeLevel level in _levelList)
        {
          AccessoryCondition[] conditions = rule.Conditions.Where(r => r.FieldName == level.Fieldname).ToArray();
          // A rule may hold at most one condition per field; a second one for the same field
          // aborts loading.
          if (conditions.Length > 1)
            throw new System.Exception($"In der Regel '{rule.Id}' ist die Condition für '{level.Fieldname}' nichgt eindeutig.");
          AccessoryCondition condition = conditions.SingleOrDefault();
          // Existing children are reused only if they have the same field and exactly the same
          // value sequence, in the same order; a missing condition or null values reuse or create
          // a wildcard child.
          RuleTreeItem existingChildItem = condition?.Values != null
            ? items.SingleOrDefault(it => it.Field == level.Fieldname && it.Values != null &&
                                          it.Values.SequenceEqual(condition.Values))
            : items.SingleOrDefault(it => it.Field == level.Fieldname && it.Values == null);
          if (existingChildItem == null)
          {
            existingChildItem = new RuleTreeItem(level.Fieldname, condition?.Values);
            items.Add(existingChildItem);
          }
          item = existingChildItem;
          items = existingChildItem.ChildItems;
        }
        item?.Reglen.Add(rule);
      }
      _rootItems = ruleTreeItems.ToArray();
    }
  }
}
