/*
 * A producer/consumer pool: Start raises Started on a background thread (where the caller may
 * enqueue), then ConcurrencyLevel workers raise Process for each queued item. Once all data is
 * marked enqueued and the queue is empty, the workers end and Stoped is raised once. Cancel ends
 * the workers without Stoped; Wait blocks until the run has ended either way.
 */
using System.Collections.Generic;
using System.Threading;

namespace Common
{
    public class ParallelProcessor<T>
    {
        public delegate void StartedEventHandler(ParallelProcessor<T> sender);
        public delegate void ProcessEventHandler(ParallelProcessor<T> sender, T item);
        public delegate void StopedEventHandler(ParallelProcessor<T> sender);

        public event StartedEventHandler Started;
        public event ProcessEventHandler Process;
        public event StopedEventHandler Stoped;

        private readonly Queue<T> queue;
        private readonly ManualResetEvent ended = new ManualResetEvent(false);
        private bool allEnqueued;
        private bool cancelled;
        private int running;

        public ParallelProcessor(int capacity)
        {
            queue = new Queue<T>(capacity);
            ConcurrencyLevel = 1;
        }

        /// <summary>
        /// 并发线程数
        /// </summary>
        public int ConcurrencyLevel { get; set; }

        public int QueueCount
        {
            get { lock (queue) return queue.Count; }
        }

        public void Enqueue(T item)
        {
            lock (queue) { queue.Enqueue(item); Monitor.PulseAll(queue); }
        }

        public void EnqueueList(IEnumerable<T> items)
        {
            lock (queue) { foreach (T item in items) queue.Enqueue(item); Monitor.PulseAll(queue); }
        }

        /// <summary>
        /// 数据已全部入队，队列取空后结束
        /// </summary>
        public void SetAllDataEnqueued()
        {
            lock (queue) { allEnqueued = true; Monitor.PulseAll(queue); }
        }

        public void Clear()
        {
            lock (queue) queue.Clear();
        }

        public void Cancel()
        {
            lock (queue) { cancelled = true; Monitor.PulseAll(queue); }
            ended.Set();
        }

        public void Start()
        {
            new Thread(() =>
            {
                StartedEventHandler started = Started;
                if (started != null)
                    started(this);
                int level = ConcurrencyLevel < 1 ? 1 : ConcurrencyLevel;
                running = level;
                for (int i = 0; i < level; i++)
                    new Thread(Work) { IsBackground = true }.Start();
            }) { IsBackground = true }.Start();
        }

        public void Wait()
        {
            ended.WaitOne();
        }

        private void Work()
        {
            while (true)
            {
                T item;
                lock (queue)
                {
                    while (queue.Count == 0 && !allEnqueued && !cancelled)
                        Monitor.Wait(queue);
                    if (cancelled || queue.Count == 0)
                        break;
                    item = queue.Dequeue();
                }
                ProcessEventHandler process = Process;
                if (process != null)
                    process(this, item);
            }
            if (Interlocked.Decrement(ref running) == 0)
            {
                if (!cancelled && Stoped != null)
                    Stoped(this);
                ended.Set();
            }
        }
    }
}
