using System;
using System.Collections;

namespace FENTEVEX.TimeFactory
{
    /// <summary>
    /// This class is used to manage messages that need to be sent
    /// back and forth between the front end main form and the time factory.
    /// </summary>
    public class QueueManager
    {
        //fields:
        private Queue functionsQueue;



        /// <summary>
        /// Returns true if the function queue is empty. otherwise false.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // The queue is created in the constructor and never set to null, so Count is
                // always safe to read.
                if (functionsQueue.Count == 0)
                    return true;

                return false;
            }
        }


        /// <summary>
        /// Constructs the instance of the queue manager.
        /// </summary>
        public QueueManager()
        {
            functionsQueue = new Queue();
        }

        /// <summary>
        /// Returns true if the queue contains the specific function.
        /// </summary>
        public bool Contains(Action action)
        {
            // This compares delegates by equality, so the same method on the same target counts as
            // a match even when it is a different delegate instance.
            if (functionsQueue.Contains(action))
                return true;
            return false;
        }

        /// <summary>
        /// Pops the first function off the queue. This function should only be
        /// called by the TimeFactory.
        /// </summary>
        public Action Pop()
        {
            // Dequeue throws InvalidOperationException on an empty queue, so check IsEmpty first.
            // A null that was queued comes back as null.
            return (functionsQueue.Dequeue() as Action);
        }

        /// <summary>
        /// Adds a function to the queue. This is the primary way to communicate Asynchronously
        /// with the time clocking system.
        /// </summary>
        /// <param name="function">Function signature as described in timeclocking instance class</param>
        public void Add(Action function)
        {
            // The non-generic Queue has no locking of its own. Callers on different threads must
            // synchronise their calls themselves.
            functionsQueue.Enqueue(function);
        }
    }
}
