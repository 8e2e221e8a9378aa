using System;

using Utilities;

namespace MT2Qb
{
  class MT2Q6b
  {
    // private data
    private double addResult;
    private double mltResult;

    //----< Action delegate >------------------------------------------------

    delegate void CallType(double arg1, double arg2);      // void return type

    //----< test stub >------------------------------------------------------

    static void Main(string[] args)
    {
      // lambdas as delegate instances

      Extensions.Title("MT2Q6b - Two lambdas invoked", '=', true);
      MT2Q6b mtq6b = new MT2Q6b();

      // The delegate returns void, so each lambda stores its result in the captured instance.
      // Calling with 2.5 and 3.5 gives addResult 6 and mltResult 8.75.
      CallType calls = (arg1, arg2) => { mtq6b.addResult = arg1 + arg2; };

      // add a second lambda
      calls += (arg1, arg2) => { mtq6b.mltResult = arg1 * arg2; };

      // invoke multicast delegate
      calls(2.5, 3.5);

      // show result of lambdas invocation
      Console.Write("\n  addResult = {0}, mltResult = {1}\n\n",
        mtq6b.addResult, mtq6b.mltResult);
    }
  }
}
