/*
 * Rows queued by Add get their previews made one at a time by PreviewHelper.MakePreview on a
 * single thread-pool worker, which then raises OnPreviewGenerated for each row. The queue object
 * is the lock for both the queue and the running flag. Start schedules a worker only when none is
 * running, Inactive is false and rows are waiting. Setting Inactive to true stops the worker
 * before its next row and leaves the rest queued.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

namespace livewall
{
    /// <summary>
    /// Makes the previews of queued images on a background thread and tells when each is done.
    /// </summary>
    public class PreviewGenerator
    {
        public class PreviewEventArgs : EventArgs
        {
            public DataRow Row { get; private set; }
            public PreviewEventArgs(DataRow row) { Row = row; }
        }

        public delegate void PreviewGeneratedEvent(object sender, PreviewEventArgs e);

        public event PreviewGeneratedEvent OnPreviewGenerated;

        private Queue<DataRow> queue = new Queue<DataRow>();
        private bool inactive = true;
        /// <summary>
        /// True from the moment Start schedules a worker until that worker finds nothing to do;
        /// this keeps a second worker from starting.
        /// </summary>
        private bool running;

        /// <summary>
        /// While true, nothing is made; queued images wait.
        /// </summary>
        public bool Inactive
        {
            get { return inactive; }
            set
            {
                inactive = value;
                Start();
            }
        }

        public void Add(DataRow row)
        {
            lock (queue)
            {
                if (queue.Contains(row))
                    return;
                queue.Enqueue(row);
            }
            Start();
        }

        public void Cancel()
        {
            lock (queue)
                queue.Clear();
        }

        private void Start()
        {
            lock (queue)
            {
                if (running || inactive || queue.Count == 0)
                    return;
                running = true;
            }
            ThreadPool.QueueUserWorkItem(Work);
        }

        private void Work(object state)
        {
            while (true)
            {
                DataRow row;
                lock (queue)
                {
                    // Running is cleared under the same lock as the empty check. An Add that
                    // enqueues right afterwards sees it false and starts a new worker, so no row
                    // is left waiting.
                    if (inactive || queue.Count == 0)
                    {
                        running = false;
                        return;
                    }
                    row = queue.Dequeue();
                }
                try
                {
                    if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
                        continue;
                    PreviewHelper.MakePreview(row);
                }
                catch (Exception)
                {
                    // A row whose preview fails is skipped, and no event is raised for it.
                    continue;
                }
                if (OnPreviewGenerated != null)
                    OnPreviewGenerated(this, new PreviewEventArgs(row));
            }
        }
    }
}
