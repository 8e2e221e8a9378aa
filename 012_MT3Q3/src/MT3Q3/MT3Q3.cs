/*
 * Builds a fixed package-dependency map, prints it, then inverts it on a thread-pool task and
 * prints the result. analyze fills the instance field and returns that same dictionary, so Main
 * and the instance share one map. invert only reads that map and builds a new one that points from
 * each dependency back to the packages that depend on it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Utilities;
using static System.Threading.Thread;
using static MT3Q3.Extensions;

namespace MT3Q3
{
    class MT3Q3
    {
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
            var invDeps = new Dictionary<string, List<string>>();

            foreach (var pkg in deps.Keys)
            {
                // Seeding every key first gives packages that nothing depends on, such as Pkg1.cs,
                // an empty list.
                invDeps[pkg] = new List<string>();
            }
            foreach (var pkg in deps.Keys)
            {
                foreach (var subPkg in deps[pkg])
                {
                    // Pkg3.cs is listed under both Pkg1.cs and Pkg2.cs, so it ends up with both of
                    // them as parents.
                    invDeps[subPkg].Add(pkg);
                }
            }
            return invDeps;
        }
        static void Main(string[] args)
        {
            Utilities.Extensions.Title("MT3Q3 - Dependency Inversion on Threadpool Thread", '=', true);

            MT3Q3 q1 = new MT3Q3();
            Console.Write("\n  show parent-child relationships");
            var deps = q1.analyze();
            deps.ShowDeps();

            Console.Write("\n  show child-parent relationships");
            var task = Task.Run(() => q1.invert(deps));
            // Reading Result blocks Main until the inversion has finished.
            task.Result.ShowDeps();
            Console.Write("\n");
        }
    }
}
