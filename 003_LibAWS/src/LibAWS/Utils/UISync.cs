/*
 * Posts status messages to a FormAWSBrowser's UI thread: Execute queues an action through the
 * form's ISynchronizeInvoke without waiting, and PositiveInfo and NegativeInfo wrap the form's
 * methods of those names.
 */
using Amazon.S3.Model;
using System;
using System.ComponentModel;

namespace LibAWS.Utils
{
    class UISync
    {
        FormAWSBrowser Parent;
        /// <summary>
        /// Static, so the most recently constructed UISync's form is the target for every instance.
        /// </summary>
        static ISynchronizeInvoke Sync;

        public UISync(FormAWSBrowser parent)
        {
            Parent = parent;
            Sync = Parent;
        }

        public void Execute(Action action)
        {
            try
            {
                // BeginInvoke only queues the action; an exception from queuing is swallowed and
                // the message is lost, and an exception inside the action is not caught here.
                Sync.BeginInvoke(action, null);
            }
            catch (Exception)
            {
            }
        }

        public void PositiveInfo(string info)
        {
            Execute(() => Parent.PositiveInfo(info));
        }

        public void NegativeInfo(string info)
        {
            Execute(() => Parent.NegativeInfo(info));
        }
    }
}
