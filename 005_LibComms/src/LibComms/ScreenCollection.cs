/*
 * Keeps a lock-guarded list of displays that is loaded from ScreenStore at construction and saved
 * back on Dispose. Add, Remove and Clear notify every subscribed callback with the kind of change.
 * Find returns the display for an address, creating and adding an unnamed one when none exists.
 * Enumeration walks a snapshot array, so callers can iterate while other threads modify the list.
 * Callbacks run while the lock is held, so they run one at a time with list changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;

namespace LibComms
{
    public class ScreenCollection : IDisposable, IEnumerable
    {
        private readonly object locker = new object();

        private readonly List<DisplayDescriptor> m_screens;

        public ScreenCollection()
        {
            lock (locker)
            {
                m_screens = ScreenStore.LoadScreens();
                subscribers = new Dictionary<object, Action<NotifyCollectionChangedAction, DisplayDescriptor>>();
            }
        }

        public IEnumerator<DisplayDescriptor> GetEnumerator()
        {
            lock (locker)
            {
                // The copy is taken under the lock; later changes to the list do not affect an
                // enumeration already in progress.
                return ((IEnumerable<DisplayDescriptor>)m_screens.ToArray()).GetEnumerator();
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }



        public void Add(DisplayDescriptor item)
        {
            lock (locker)
            {
                // A duplicate is any display with the same address; it is ignored silently and no
                // subscriber is notified.
                var screen = m_screens.FirstOrDefault(x => x.Equals(item));
                if (screen != null)
                {
                    return;
                }
                m_screens.Add(item);

                foreach (var subscriber in subscribers.Values)
                {
                    subscriber(NotifyCollectionChangedAction.Add, item);
                }
            }
        }

        public void Clear()
        {
            lock (locker)
            {
                m_screens.Clear();
                foreach (var subscriber in subscribers.Values)
                {
                    // Reset carries no descriptor, so callbacks receive null here.
                    subscriber(NotifyCollectionChangedAction.Reset, null);
                }
            }
        }

        public bool Contains(DisplayDescriptor item)
        {
            lock (locker)
            {
                // List.Contains uses the default comparer, which matches by reference here, unlike
                // Add, which matches by address.
                return m_screens.Contains(item);
            }
        }

        public void CopyTo(DisplayDescriptor[] array, int arrayIndex)
        {
            lock (locker)
            {
                m_screens.CopyTo(array, arrayIndex);
            }
        }

        public bool Remove(DisplayDescriptor item)
        {
            lock (locker)
            {
                // Matching is by reference, as in Contains, so a different descriptor with the
                // same address is not removed.
                var removed = m_screens.Remove(item);
                if (removed)
                {
                    foreach (var subscriber in subscribers.Values)
                    {
                        subscriber(NotifyCollectionChangedAction.Remove, item);
                    }
                    return true;
                }
            }
            return false;
        }

        public int Count
        {
            get
            {
                lock (locker)
                {
                    return m_screens.Count;
                }
            }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        private readonly Dictionary<object, Action<NotifyCollectionChangedAction, DisplayDescriptor>> subscribers;

        public void Subscribe(
            object observer,
            Action<NotifyCollectionChangedAction, DisplayDescriptor> action
        )
        {
            lock (locker)
            {
                // Dictionary.Add throws if the same observer subscribes twice.
                subscribers.Add(observer, action);
            }
        }

        public void Unsubscribe(object observer)
        {
            lock (locker)
            {
                // Removing an observer that never subscribed does nothing.
                subscribers.Remove(observer);
            }
        }

        public DisplayDescriptor Find(IPAddress address)
        {
            lock (locker)
            {
                var screen = m_screens.FirstOrDefault(s => s.Address.Equals(address));
                if (screen == null)
                {
                    screen = new DisplayDescriptor(address, "");
                    // Calling Add re-enters the lock on the same thread; Monitor locks are
                    // reentrant, so this does not deadlock, and subscribers see the new unnamed
                    // display. An unknown address therefore always increases Count by one.
                    Add(screen);
                }

                return screen;
            }
        }

        public void Dispose()
        {
            lock (locker)
            {
                // Writes the current list to storage; list changes persist only when the
                // collection is disposed.
                ScreenStore.SaveDisplayedScreens(m_screens);
            }
        }
    }
}
