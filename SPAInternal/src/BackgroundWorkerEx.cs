using System.ComponentModel;
using System.Threading;

namespace SPAInternal
{
    /// <summary>
    /// A BackgroundWorker that can also be stopped at once, without waiting for the work to look
    /// at CancellationPending.
    /// </summary>
    public class BackgroundWorkerEx : BackgroundWorker
    {
        private Thread workerThread;

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            workerThread = Thread.CurrentThread;
            try
            {
                base.OnDoWork(e);
            }
            catch (ThreadAbortException)
            {
                // Stopped by StopImmediately: the run ends as cancelled and the pool thread
                // carries on.
                e.Cancel = true;
                Thread.ResetAbort();
            }
            finally
            {
                workerThread = null;
            }
        }

        /// <summary>
        /// Requests cancellation and aborts the work in progress. RunWorkerCompleted still runs,
        /// with Cancelled set.
        /// </summary>
        public void StopImmediately()
        {
            if (WorkerSupportsCancellation)
            {
                CancelAsync();
            }
            Thread thread = workerThread;
            if (thread != null)
            {
                thread.Abort();
            }
        }
    }
}
