using System;
using Utilities;

namespace MT2Q6
{
    class MT2Q6
    {

        // Main assigns a two lambda expressions to Func delegates
        // and then passes those to an argument to an Action delegate,
        // which wraps a C# function that has nothing
        // but references to the Func delegates.
        //
        static void Main(string[] args)
        {
            Extensions.Title("MT2Q6a - Two lambdas invoked", '=');

            // Zero start needed: the compiler can't tell the lambda assigns these before the
            // print.
            double addResult = 0, mltResult = 0;

            Func<double, double, double> add = (arg1, arg2) => arg1 + arg2;
            Func<double, double, double> mlt = (arg1, arg2) => arg1 * arg2;

            Action doWork = () =>
              {
                  addResult = add(2.5, -3.2);
                  mltResult = mlt(2, 3.1415927);
              };

            // doWork writes the captured locals, giving about -0.7 and 6.2831854.
            doWork();

            Console.Write("\n  addResult = {0}, mltResult = {1}\n\n", addResult, mltResult);
        }
    }
}
