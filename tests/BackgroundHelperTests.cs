/*
 * Checks that a BackgroundHelper runs one worker function at a time and hands its return value or
 * thrown exception to the completion callback. A gate event holds the first worker inside its
 * function, so a second Start arrives while the first is still running. A second event reports
 * each completion back to the test thread. After the first run finishes, a worker that throws is
 * started, and the test checks that the error reaches the callback with a null result.
 */
using System;
using System.Threading;
using BelneLia.CIMIO.Management;
using Xunit;

namespace CIMIOInterfaceManager.Tests
{
    public class BackgroundHelperTests
    {
        [Fact]
        public void RunsOneOperationAtATimeAndHandsOnResultOrError()
        {
            BackgroundHelper helper = new BackgroundHelper();
            ManualResetEvent release = new ManualResetEvent(false);
            ManualResetEvent done = new ManualResetEvent(false);
            object result = null;
            Exception error = null;
            OnWorker_Complete complete = delegate(object arg, Exception e) { result = arg; error = e; done.Set(); };

            // The worker blocks on release, so the helper is still busy when the next Start call
            // is made.
            helper.Start(new WorkerStartEventArg { Argument = "node", ThreadStartFunc = arg => { release.WaitOne(); return arg + " found"; }, ThreadCompleteFunc = complete });
            // A second Start while one operation is running is refused with
            // InvalidOperationException rather than queued.
            Assert.Throws<InvalidOperationException>(() => helper.Start(new WorkerStartEventArg { ThreadStartFunc = arg => null, ThreadCompleteFunc = complete }));
            release.Set();
            Assert.True(done.WaitOne(5000));
            Assert.Equal("node found", result);
            Assert.Null(error);

            // Clears the first completion's signal so the wait below only sees the second run.
            done.Reset();
            // The callback sets done before the helper may have marked itself idle, so Start can
            // still throw for a moment; it is retried every 10 ms until accepted.
            while (true)
            {
                try
                {
                    helper.Start(new WorkerStartEventArg { ThreadStartFunc = arg => { throw new ArgumentException("no such node"); }, ThreadCompleteFunc = complete });
                    break;
                }
                catch (InvalidOperationException)
                {
                    Thread.Sleep(10);
                }
            }
            Assert.True(done.WaitOne(5000));
            // On an error the callback gets a null argument, which overwrites the "node found"
            // left by the first run.
            Assert.Null(result);
            Assert.Equal("no such node", error.Message);
        }
    }
}
