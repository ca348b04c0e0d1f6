/*
 * Main computes a circle's circumference on a dedicated thread, joins it and prints the result,
 * then queues a Fibonacci printer on the thread pool and sleeps so the process outlives it. The
 * queued argument 25 goes unused, since the count comes from the constructor.
 */
using System;
using System.Threading;

namespace BrataRex.CSharpCoreRef.ThreadPoolTest
{
    public class Calculate
    {
        private double _radius;
        private double _result;

        public Calculate(double radius) => _radius = radius;

        /// <summary>
        /// With radius 2 this stores about 12.566, which Result returns.
        /// </summary>
        public void Circumference() => _result = 2 * _radius * 3.1415926535;

        public double Result
        {
            get => _result;
        }
    }

    public class FibonacciWorkItem
    {
        private int _maxIterations;

        public FibonacciWorkItem(int maxIterations) =>
            _maxIterations = maxIterations;

        public void Calculate(object obj)
        {
            int a = 0;
            int b = 0;
            int c = 0;

            // Each pass prints before advancing, so 25 passes print 0, 1, 1, 2, 3, 5 and onward.
            for (int i = 0; i < _maxIterations; i++)
            {
                Console.WriteLine(c);
                a = b;
                // c is 0 only on the first pass, so this seeds a with 1, the number before 0, and
                // the first sum gives the sequence's first 1.
                if (c == 0)
                    a = 1;
                else
                    b = c;

                c = a + b;
            }
        }
    }

    class ThreadPoolTestApp
    {
        [STAThread]
        static void Main(string[] args)
        {
            SimpleThread();

            FibonacciWorkItem fibWorker = new FibonacciWorkItem(25);
            WaitCallback cb = new WaitCallback(fibWorker.Calculate);
            ThreadPool.QueueUserWorkItem(cb, 25);

            // Pool threads are background threads, so without this wait Main could end the process
            // before the printing finishes.
            Thread.Sleep(3000);
        }

        private static void SimpleThread()
        {
            Calculate calc = new Calculate(2);
            Thread thread = new Thread(new ThreadStart(calc.Circumference));
            // Join blocks until Circumference has stored _result, so the following read sees it.
            thread.Start(); thread.Join();
            Console.WriteLine("{0}", calc.Result);
        }
    }
}
