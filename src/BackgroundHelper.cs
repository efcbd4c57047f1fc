/*
 * Runs one caller-supplied function at a time on a BackgroundWorker and hands its result or caught
 * exception to a completion function. Start passes a WorkerStartEventArg to the worker. DoWork
 * runs ThreadStartFunc with Argument and packs the outcome into a WorkerCompleteEventArg.
 * RunWorkerCompleted unpacks it and calls ThreadCompleteFunc. Errors thrown by the work function
 * reach the completion function as data. Failures in the helper itself or in the callback are
 * shown in a message box, and the cursor is reset to the default after every completion.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelneLia.CIMIO.Management
{
    /// <summary>
    /// Input for Start: ThreadStartFunc is required and receives Argument, while ThreadCompleteFunc
    /// is only carried through to the completion handler.
    /// </summary>
    internal class WorkerStartEventArg
    {
        public object Argument;
        public OnWorker_Start ThreadStartFunc;
        public OnWorker_Complete ThreadCompleteFunc;
    }

    /// <summary>
    /// Outcome carried from the worker thread to the completion handler; Error is set only when the
    /// work function threw, and Result then stays null.
    /// </summary>
    internal class WorkerCompleteEventArg
    {
        public OnWorker_Complete ThreadCompleteFunc;
        public object Result;
        public Exception Error;
    }


    internal class BackgroundHelper
    {
        BackgroundWorker m_backgroundWorker;

        public BackgroundHelper()
        {
            m_backgroundWorker = new BackgroundWorker();
            // The work function is never told of a cancel; a run cancelled meanwhile is reported
            // as cancelled when it ends, so its completion callback is skipped.
            m_backgroundWorker.WorkerReportsProgress = false;
            m_backgroundWorker.WorkerSupportsCancellation = true;
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
        }

        /// <summary>
        /// Starts the background operation. ThreadStartFunc runs on the worker thread;
        /// ThreadCompleteFunc is called with its result or error when it finishes.
        /// </summary>
        /// <param name="arg">Start and complete functions with their argument</param>
        public void Start(WorkerStartEventArg arg)
        {
            // A second Start made before the previous run's completion handler has finished is
            // rejected rather than queued.
            if (m_backgroundWorker.IsBusy)
            {
                throw new InvalidOperationException("Previous operation is still in progress");
            }

            m_backgroundWorker.RunWorkerAsync(arg);
        }

        public void Cancel()
        {
            if (m_backgroundWorker.IsBusy)
            {
                m_backgroundWorker.CancelAsync();
            }
        }

        void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            WorkerStartEventArg arg = e.Argument as WorkerStartEventArg;
            if (arg == null)
            {
                throw new ArgumentException("Background worker thread event argument is not provided");
            }

            OnWorker_Start workFunc = arg.ThreadStartFunc;
            if (workFunc == null)
            {
                throw new ArgumentException("Background worker function is not provided");
            }

            WorkerCompleteEventArg completeArg = new WorkerCompleteEventArg();
            completeArg.ThreadCompleteFunc = arg.ThreadCompleteFunc;
            try
            {
                // Exceptions are caught here so they reach ThreadCompleteFunc as Error instead of
                // failing the worker.
                completeArg.Result = workFunc(arg.Argument);
            }
            catch (Exception ex)
            {
                completeArg.Error = ex;
            }
            e.Result = completeArg;
            e.Cancel = m_backgroundWorker.CancellationPending;
        }

        void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Cancelled)
                {
                    return;
                }

                // If DoWork itself threw, reading e.Result throws and the catch below shows
                // e.Error's message; a null ThreadCompleteFunc also ends in that catch.
                WorkerCompleteEventArg arg = e.Result as WorkerCompleteEventArg;
                if (arg != null)
                {
                    arg.ThreadCompleteFunc(arg.Result, arg.Error);
                }
            }
            catch (Exception ex)
            {
               // Reset before the modal dialog opens, not only in finally after it closes.
               Cursor.Current = Cursors.Default;
               MessageBox.Show(e.Error != null ? e.Error.Message : ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
