using System;
using System.Threading.Tasks;
using Utilities;

namespace MT1Q4
{
    class MT1Q4
    {
        static void Main(string[] args)
        {
            Extensions.Title("MT1Q4 - Run lambda on Threadpool Thread", '=', true);

            // Task uses the ThreadPool threads to run Actions.
            //   An Action is assigned to a Task and the task is started,
            //   once with Task.Run() and once with Task.Factory.StartNew().
            //   Both wait until the task finishes.

            Action<string> act = (string str) => Console.Write("\n  Hello World {0}", str);
            string s = "CSE681";

            // as task will run on the ThreadPool, assign stuff to variables 
            // outside the scope of the task (or read-only variables) to help avoid concurrency problems

            Task t = Task.Run(() => act(s));
            // Waiting keeps the greetings in order; pool threads are background threads, so Main
            // returning first could end the process before they print.
            t.Wait();  // tasks work asynchronously
            // StartNew uses TaskScheduler.Current, which in Main is the ThreadPool scheduler.
            Task t2 = Task.Factory.StartNew(() => Console.Write("\n  Hello World {0}\n\n", s));
            t2.Wait();  // ditto
        }
    }
}
