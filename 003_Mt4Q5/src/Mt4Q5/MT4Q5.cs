/*
 * Package Operations:
 * -------------------
 * This package show parent child relationships
 * which are defined as a dependency relationship.
 * 
 * Required Files:
 * ---------------
 * Utilities.cs - Utility functions
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Collections.Concurrent;


namespace MT3Q1
{
    public static class Extensions
    {
        /// <summary>
        /// Prints each package key with its dependencies indented one level deeper beneath it, in
        /// the dictionary's enumeration order; a package with an empty list prints as a line on its
        /// own.
        /// </summary>
        public static void ShowDeps(this Dictionary<string, List<string>> deps)
        {
            Utilities.Extensions.Title("Package Dependencies", '-', false);
            foreach (string node in deps.Keys)
            {
                Console.Write("\n  {0}", node);
                foreach (string dep in deps[node])
                {
                    Console.Write("\n    {0}", dep);
                }
            }
            Console.Write("\n");
        }
    }
    /////////////////////////////////////////////////////
    // Executive class header - represents client type

    class MT3Q1
    {
        /// <summary>
        /// Keys are packages and values are the packages each one depends on; analyze fills this
        /// field and returns it.
        /// </summary>
        private Dictionary<string, List<string>> deps = new Dictionary<string, List<string>>();

        /// <summary>
        /// Sets five fixed entries and returns the same dictionary instance; Pkg4 and Pkg5 get
        /// empty lists, so they show no children.
        /// </summary>
        private Dictionary<string, List<string>> analyze()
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

        static void Main(string[] args)
        {
            Utilities.Extensions.Title("MT4Q4 - Dependency Analysis on Threadpool Thread", '=', true);
            MT3Q1 q1 = new MT3Q1();

            Console.Write("\n  show parent-child relationships");
            // analyze runs on a thread-pool thread.
            var t = Task.Run(() => q1.analyze());
            // Reading Result blocks Main until analyze finishes, so the dictionary is complete
            // before printing; an exception from analyze would surface here as an
            // AggregateException.
            t.Result.ShowDeps();
            Console.Write("\n");
        }
    }
}
