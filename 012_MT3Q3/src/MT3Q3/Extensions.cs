/*
 * Prints a dependency map to the console as a titled, indented listing, with each package followed
 * by its children.
 */
using System;
using System.Collections.Generic;
using Utilities;

namespace MT3Q3
{
    public static class Extensions
    {
        public static void ShowDeps(this Dictionary<string, List<string>> deps)
        {
            "Package Dependencies".Title('-');
            // Keys appear in the dictionary's enumeration order, and a key with an empty list
            // prints alone.
            foreach (var pkg in deps.Keys)
            {
                Console.Write($"\n  {pkg}");
                foreach (var subPkg in deps[pkg])
                {
                    Console.Write($"\n    {subPkg}");
                }
            }
            Console.Write("\n");
        }
    }
}
