/*
 * Builds a fixed package dependency map, prints it, then reverses every edge so each package lists
 * the packages that depend on it, and prints that too.
 */
using System;
using System.Collections.Generic;
using Utilities;

namespace MT3Q1
{
    class MT3Q1
    {
        /// <summary>
        /// analyze fills and returns this same dictionary, and assigns a new list to each key, so
        /// calling it again resets those entries instead of duplicating them.
        /// </summary>
        Dictionary<string, List<string>> deps = new Dictionary<string, List<string>>();

        Dictionary<string, List<string>> analyze()
        {
            deps["Pkg1.cs"] = new List<string>();
            deps["Pkg1.cs"].Add("Pkg2.cs");
            deps["Pkg1.cs"].Add("Pkg3.cs");
            deps["Pkg2.cs"] = new List<string>();
            deps["Pkg2.cs"].Add("Pkg3.cs");
            deps["Pkg2.cs"].Add("Pkg4.cs");
            deps["Pkg3.cs"] = new List<string>();
            deps["Pkg3.cs"].Add("Pkg5.cs");
            deps["Pkg4.cs"] = new List<string>();
            deps["Pkg5.cs"] = new List<string>();
            return deps;
        }
        Dictionary<string, List<string>> invert(Dictionary<string, List<string>> deps)
        {
            Dictionary<string, List<string>> inverted = new Dictionary<string, List<string>>();
            foreach (string key in deps.Keys)
            {
                // Every key gets an empty list first because the Add below indexes inverted[dep]
                // directly, so a dependency that is not also a key would throw
                // KeyNotFoundException.
                inverted[key] = new List<string>();
            }
            foreach (string key in deps.Keys)
            {
                foreach (string dep in deps[key])
                {
                    // For example, Pkg1.cs and Pkg2.cs both depend on Pkg3.cs, so
                    // inverted["Pkg3.cs"] ends as [Pkg1.cs, Pkg2.cs], while Pkg1.cs stays empty.
                    inverted[dep].Add(key);
                }
            }
            return inverted;
        }
        static void Main(string[] args)
        {
            Utilities.Extensions.Title("MT3Q1 - Dependency Inversion");
            MT3Q1 mt3q1 = new MT3Q1();
            Console.Write($"\n  show parent-child relationships");
            Dictionary<string, List<string>> deps = mt3q1.analyze();
            deps.ShowDeps();
            Console.Write($"\n  show child-parent relationships");
            deps = mt3q1.invert(deps);
            deps.ShowDeps();
            Console.Write($"\n");
        }
    }
}
