/*
 * Sends one-byte reboot, restart or reset commands to displays through the messaging service and
 * records each command as pending with its send time. A reply arriving in SinkMessage clears every
 * pending entry for that sender and reports success. A timer reports failure for entries older
 * than TIMEOUT. The timer runs only while the pending list is non-empty: adding the first entry
 * starts it, and emptying the list stops it. Start must be called to register as a sink before any
 * replies are seen, and all list and timer access happens under one lock.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using Logging;
using LibComms;

namespace LibComms
{
    public class RemoteCommandService : IMessageSink
    {        
        /// <summary>
        /// Milliseconds, used both as the age limit and as the timer period. An entry can therefore
        /// wait almost twice this long before it fails: an entry sent at 0 is exactly 5000 ms old
        /// at the first tick, which is not greater than the limit, so it is only reported at 10000.
        /// </summary>
        const int TIMEOUT = 5000;

        private readonly object locker = new object();
        private readonly List<Tuple<DateTime, DisplayDescriptor>> pending;
        private readonly Timer timer;
        private readonly MessagingService messagingService;
        private IUISync MainUiSync;

        public RemoteCommandService(MessagingService messagingService, IUISync mainUiSync)
        {
            MainUiSync = mainUiSync;
            lock (locker)
            {
                this.messagingService = messagingService;
                // No due time is given, so the timer stays idle until a command is queued.
                timer = new Timer(timerCallback);
                pending = new List<Tuple<DateTime, DisplayDescriptor>>();
            }
        }

        private void timerCallback(object state)
        {
            var now = DateTime.Now;

            lock (locker)
            {
                for (int i = 0; i < pending.Count; ++i)
                {
                    var entry = pending[i];

                    if (now.Subtract(entry.Item1).TotalMilliseconds > TIMEOUT)
                    {
                        // Decrementing i after RemoveAt keeps the loop on the element that shifted
                        // into the removed slot, so no entry is skipped.
                        pending.RemoveAt(i--);
                        MainUiSync.MainSetStatusFromDisplay(entry.Item2.Address.ToString(), "Failed - Remote command.");
                    }
                }

                if (pending.Count == 0)
                {
                    timer.Change(Timeout.Infinite, Timeout.Infinite);
                }
            }
        }

        public void Start()
        {
            lock (locker)
            {
                messagingService.AddSink(this);
            }
        }

        public void Stop()
        {
            lock (locker)
            {
                messagingService.RemoveSink(this);
                timer.Change(Timeout.Infinite, Timeout.Infinite);
            }
        }

        public void ScreenReboot(DisplayDescriptor display)
        {
            if (display == null) return;

            MainUiSync.MainSetStatusFromDisplay(display.Address.ToString(), "Attempting to reboot screen...");

            lock (locker)
            {
                messagingService.Send(display.Address, new byte[] { (byte)MessageClientTags.REBOOT }, 1);
                pending.Add(new Tuple<DateTime, DisplayDescriptor>(DateTime.Now, display));
                // Only the change from empty to one entry starts the timer; later commands join
                // the running cycle instead of resetting it.
                if (1 == pending.Count)
                {
                    timer.Change(TIMEOUT, TIMEOUT);
                }
            }
        }

        public void ScreenRestart(DisplayDescriptor display)
        {
            if (display == null) return;

            MainUiSync.MainSetStatusFromDisplay(display.Address.ToString(), "Attempting to restart app...");

            lock (locker)
            {
                messagingService.Send(display.Address, new byte[] { (byte)MessageClientTags.REFRESH }, 1);
                pending.Add(new Tuple<DateTime, DisplayDescriptor>(DateTime.Now, display));
                if (1 == pending.Count)
                {
                    timer.Change(TIMEOUT, TIMEOUT);
                }
            }
        }

        public void ScreenReset(DisplayDescriptor display)
        {
            if (display == null) return;

            MainUiSync.MainSetStatusFromDisplay(display.Address.ToString(), "Attempting to reset design...");

            lock (locker)
            {
                messagingService.Send(display.Address, new byte[] { (byte)MessageClientTags.RESET }, 1);
                pending.Add(new Tuple<DateTime, DisplayDescriptor>(DateTime.Now, display));
                if (1 == pending.Count)
                {
                    timer.Change(TIMEOUT, TIMEOUT);
                }
            }
        }

        public void SinkMessage(IPAddress source, byte[] data, int length)
        {
            // Accepts only two-byte messages whose first byte is REMOTE_COMMAND and whose second
            // is one of the three command tags. Because && binds tighter than ||, the last three
            // tests together reject an unknown command byte. The check uses data.Length, not the
            // length argument.
            if (2 != data.Length ||
                (byte)MessageClientTags.REMOTE_COMMAND != data[0] ||
                (byte)MessageClientTags.REBOOT != data[1] &&
                (byte)MessageClientTags.REFRESH != data[1] &&
                (byte)MessageClientTags.RESET != data[1])
                return;

            lock (locker)
            {
                for (int i = 0; i < pending.Count; ++i)
                {
                    var entry = pending[i];

                    // Every pending entry for the sender is cleared, so one reply reports success
                    // for all outstanding commands to that display, whichever command byte it
                    // carried.
                    if (entry.Item2.Address.Equals(source))
                    {
                        pending.RemoveAt(i--);
                        MainUiSync.MainSetStatusFromDisplay(entry.Item2.Address.ToString(), "Success - Remote command.");
                    }
                }

                if (pending.Count == 0)
                {
                    timer.Change(Timeout.Infinite, Timeout.Infinite);
                }
            }
        }
    }
}
