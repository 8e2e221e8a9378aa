/*
 * This package defines class, RelationshipTable, to store pairs
 * of entities that have relationships.  Each source type maps to
 * a list of targets, each tagged with its relationship type.
 * Access to the table is serialized with a lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MT2Q1
{
  /// <summary>
  /// Identifies a type by namespace, type name and instance name; because Equals and GetHashCode
  /// are not overridden, dictionary keys match by reference, so two TypeInfo objects with equal
  /// fields are separate keys.
  /// </summary>
  public class TypeInfo
  {
    public string Type {set; get;}
    public string Namespace { set; get; }
    public string Instance { set; get; }
    /// <summary>
    /// Joins each side into "Namespace.Type Instance" and compares the strings, e.g. "MT2Q1.Object
    /// locker_" against "MT2Q1.RelationshipTable relationships".
    /// </summary>
    public static bool operator <(TypeInfo til,TypeInfo tir)
    {
      string lh = til.Namespace + "." + til.Type + " " + til.Instance;
      string rh = tir.Namespace + "." + tir.Type + " " + tir.Instance;
      if (lh.CompareTo(rh)==-1)
        return true;
      return false;
    }
    /// <summary>
    /// Uses the same joined strings as the &lt; operator; both operators return false for equal
    /// strings.
    /// </summary>
    public static bool operator >(TypeInfo til, TypeInfo tir)
    {
      string lh = til.Namespace + "." + til.Type + " " + til.Instance;
      string rh = tir.Namespace + "." + tir.Type + " " + tir.Instance;
      if (lh.CompareTo(rh) == 1)
        return true;
      return false;
    }
  }
  public class RelInfo
  {
    /// <summary>
    /// Creates the target up front so callers can set its properties directly, as Main does.
    /// </summary>
    public RelInfo() { targetType = new TypeInfo(); }
    public string Relationship
    {
      get;
      set;
    }
    public TypeInfo targetType
    {
      get;
      set;
    }
  }
  public class RelationshipTable
  {
    /// <summary>
    /// Shared by every lockit call, so add, remove and contains on one table never overlap.
    /// </summary>
    private object locker_ = new object();
    public Dictionary<TypeInfo, List<RelInfo>> relationships { get; set; }
    public RelationshipTable()
    {
        relationships = new Dictionary<TypeInfo, List<RelInfo>>();
    }
    /// <summary>
    /// Runs f while holding locker_ and returns its result; the lock is released even if f throws.
    /// </summary>
    private T lockit<T>(Func<T> f)
    {
      lock (locker_)
      {
        return f();
      }
    }
    /// <summary>
    /// Duplicate targets are kept, and the first target for a source gets a new one-element list.
    /// </summary>
    public void add(TypeInfo source, RelInfo target)
    {
      lockit(() =>
      {
        if (relationships.Keys.Contains(source))
          relationships[source].Add(target);
        else
        {
          List<RelInfo> lri = new List<RelInfo>();
          lri.Add(target);
          relationships[source] = lri;
        }
        // The value is discarded because lockit needs a Func that returns something.
        return true;
      });
    }
    public bool remove(TypeInfo ti)
    {
      return lockit(() =>
      {
          // Drops the source with all its targets and returns false if it was absent.
          return relationships.Remove(ti);
      });
    }
    public bool contains(TypeInfo ti)
    {
      return lockit(() =>
      {
        return relationships.Keys.Contains(ti);
      });
    }
  }
  class Q1
  {
    static void Main(string[] args)
    {
      RelationshipTable rt = new RelationshipTable();
      
      TypeInfo ti = new TypeInfo();
      //store source typeinfo
      ti.Type = "RelationshipTable";
      ti.Namespace = "MT2Q1";
      ti.Instance = "relationships";
      //store <,list<RelInfo>> to dictionary,each add() has one relation between 1 sourse and 1 target, however, each source can have several tartets
      RelInfo ri = new RelInfo();
      ri.targetType.Type = "Object";
      ri.targetType.Namespace = "MT2Q1";
      ri.targetType.Instance = "locker_";
      ri.Relationship = "aggregation";
      rt.add(ti, ri);
      // A new RelInfo is needed because add keeps the reference, so editing ri would change the
      // stored entry.
      ri = new RelInfo();
      ri.targetType.Type = "Dictionary<TypeInfo, List<RelInfo>";
      ri.targetType.Namespace = "MT2Q1";
      ri.targetType.Instance = "relationships";
      ri.Relationship = "aggregation";
      // The same ti key appends to the existing list, so the output shows one source with two
      // targets.
      rt.add(ti, ri);

      foreach (var entry in rt.relationships.Keys)
      {
        Console.Write("\n  {0}.{1} {2}", entry.Namespace, entry.Type, entry.Instance);
        foreach (RelInfo rri in rt.relationships[entry])
          Console.Write("\n    {0} with {1}.{2} {3}", rri.Relationship, rri.targetType.Namespace, rri.targetType.Type, rri.targetType.Instance);
      }
      Console.Write("\n\n");
    }
  }
}
