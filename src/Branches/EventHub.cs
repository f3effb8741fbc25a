/*
 * Holds seven independent parameterless notifications, each a private event whose subscribers
 * change only through its Add/Remove pair and fire only through its Raise method. Nothing links
 * one event to another or enforces an order such as Started before Stopped, and raising an event
 * with no subscribers does nothing.
 */
namespace Branches
{
    public class EventHub
    {
        /// <summary>
        /// Every delegate takes no arguments, so handlers learn only that the event happened and
        /// must read any related state elsewhere.
        /// </summary>
        public delegate void StartHandler();
        public delegate void StopHandler();
        public delegate void ProgressHandler();
        public delegate void CompleteHandler();
        public delegate void CancelHandler();
        public delegate void ResetHandler();
        public delegate void UpdateHandler();

        /// <summary>
        /// Events are private, so outside code cannot use += on them directly and must go through
        /// the Add/Remove methods below.
        /// </summary>
        private event StartHandler Started;
        private event StopHandler Stopped;
        private event ProgressHandler Progressed;
        private event CompleteHandler Completed;
        private event CancelHandler Cancelled;
        private event ResetHandler Reset;
        private event UpdateHandler Updated;

        public void AddStarted(StartHandler handler)
        {
            // Adding the same handler twice makes it run twice per raise; each Remove call takes
            // out one occurrence, and removing a handler never added changes nothing.
            Started += handler;
        }

        public void RemoveStarted(StartHandler handler)
        {
            Started -= handler;
        }

        public void AddStopped(StopHandler handler)
        {
            Stopped += handler;
        }

        public void RemoveStopped(StopHandler handler)
        {
            Stopped -= handler;
        }

        public void AddProgressed(ProgressHandler handler)
        {
            Progressed += handler;
        }

        public void RemoveProgressed(ProgressHandler handler)
        {
            Progressed -= handler;
        }

        public void AddCompleted(CompleteHandler handler)
        {
            Completed += handler;
        }

        public void RemoveCompleted(CompleteHandler handler)
        {
            Completed -= handler;
        }

        public void AddCancelled(CancelHandler handler)
        {
            Cancelled += handler;
        }

        public void RemoveCancelled(CancelHandler handler)
        {
            Cancelled -= handler;
        }

        public void AddReset(ResetHandler handler)
        {
            Reset += handler;
        }

        public void RemoveReset(ResetHandler handler)
        {
            Reset -= handler;
        }

        public void AddUpdated(UpdateHandler handler)
        {
            Updated += handler;
        }

        public void RemoveUpdated(UpdateHandler handler)
        {
            Updated -= handler;
        }

        public void RaiseStarted()
        {
            // Copying to a local first means a concurrent Remove that empties the event between
            // the null check and the call cannot cause a null invocation.
            StartHandler handler = Started;
            if (handler != null)
            {
                // Handlers run synchronously in subscription order; if one throws, later ones are
                // skipped and the exception reaches the caller.
                handler();
            }
        }

        public void RaiseStopped()
        {
            StopHandler handler = Stopped;
            if (handler != null)
            {
                handler();
            }
        }

        public void RaiseProgressed()
        {
            ProgressHandler handler = Progressed;
            if (handler != null)
            {
                handler();
            }
        }

        public void RaiseCompleted()
        {
            CompleteHandler handler = Completed;
            if (handler != null)
            {
                handler();
            }
        }

        public void RaiseCancelled()
        {
            CancelHandler handler = Cancelled;
            if (handler != null)
            {
                handler();
            }
        }

        public void RaiseReset()
        {
            ResetHandler handler = Reset;
            if (handler != null)
            {
                handler();
            }
        }

        public void RaiseUpdated()
        {
            UpdateHandler handler = Updated;
            if (handler != null)
            {
                // As in RaiseStarted, a null field means no subscribers, so the call is skipped.
                handler();
            }
        }
    }
}
