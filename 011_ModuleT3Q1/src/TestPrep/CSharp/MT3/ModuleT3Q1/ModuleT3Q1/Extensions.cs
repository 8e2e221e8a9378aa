/*
 * Prints a dependency map under a dashed title, with each key on its own line and its dependencies
 * indented one level deeper beneath it.
 */
using System;
using System.Collections.Generic;
using Utilities;

namespace MT3Q1
{
    public static class Extensions
    {
        public static void ShowDeps(this Dictionary<string, List<string>> deps)
        {
            Utilities.Extensions.Title("Package Dependencies", '-');
            foreach (string entry in deps.Keys)
            {
                Console.Write($"\n  {entry}");
                foreach (string dep in deps[entry])
                {
                    Console.Write($"\n    {dep}");
                }
            }
            Console.Write($"\n");
        }
    }
}
