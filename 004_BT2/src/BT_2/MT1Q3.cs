/*
 * Prints reflection data about its own class: the type's name, namespace, assembly and base type,
 * then lists and counts its public members and properties, then its custom attributes.
 */
using System;
using System.Reflection;

namespace MT1Q3
{
  class MT1Q3
  {
    /// <summary>
    /// Serves as the running tally for both listing loops in Main.
    /// </summary>
    public uint count { get; set; }

    public MT1Q3()
    {
      count = 0;
    }

    public void foobar()
    {

    }

    static void Main(string[] args)
    {
      Console.Write("\n  MT1Q3 - Simple Reflection");
      Console.Write("\n ===========================");

      MT1Q3 q3 = new MT1Q3();
      Type t = q3.GetType();
      Console.Write("\n  Writing q3.GetType(): {0}", t);
      Console.Write("\n  {0, 10} {1}", "Name:", t.Name);
      Console.Write("\n  {0, 10} {1}", "Namespace:", t.Namespace);
      Console.Write("\n  {0, 10} {1}", "Assembly:", t.Assembly);
      Console.Write("\n  {0, 10} {1}\n", "BaseType:", t.BaseType);

      // With no arguments this returns public members, including those inherited from Object; the
      // private Main is excluded, while the constructor and count's accessors appear.
      MemberInfo[] memberInfo = t.GetMembers();

      foreach (MemberInfo member in memberInfo)
      {
        ++q3.count;
        Console.Write("\n     {0}", member.ToString());
      }

      Console.Write("\n  Class {0} has {1} public members", t.Name, q3.count);
      // Reset so the property tally doesn't add onto the member tally.
      q3.count = 0;

      PropertyInfo[] pInfo = t.GetProperties();

      foreach (PropertyInfo info in pInfo)
      {
        ++q3.count;
        Console.Write("\n    {0}", info.ToString());
      }

      Console.Write("\n  Class {0} has {1} public properties", t.Name, q3.count);

      Console.Write("\n");

      Type t1 = typeof(MT1Q3);
      Console.Write("\n  Writing typeof(MT1Q3): {0}", t1);
      // Passing true includes inherited attributes; with none, the loop prints nothing.
      object[] CustomAttributes = t1.GetCustomAttributes(true);
      foreach(object obj in CustomAttributes) {
          Console.Write("\n    {0}", obj);
      }
      Type t2 = typeof(MT1Q3);
      Console.Write("\n  Writing typeof(MT1Q3): {0}", t2);
      Console.Write("\n\n");


      }
  }
}
