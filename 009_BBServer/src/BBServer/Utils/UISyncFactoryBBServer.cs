/*
 * Moves status and availability updates from background code onto the main form's UI thread. Each
 * working method wraps a call on the form in a lambda and passes it to Execute, which queues it on
 * the form's thread, so callers never block on the UI. Most lambdas also lock the form while they
 * touch it. The form is kept in static fields set by the constructor, so one instance must be
 * built before any update is sent, and every instance then targets the most recently supplied
 * form.
 */
#undef COMMUNICATIONLOGGING
#define RECONPAUSE
#define TIMERENHANCED
#define VNCVIEWER
#define VNCLOG
#define NEWPACKAGE
#define SCALINGWARNING
#define TRANSFERDELAY
#define TESTPROCESSOR

using System;
using System.Net;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using LibComms;
using LibCommon;

using LibUtils;
using BBServer;


namespace Utils
{
    public class UISyncBBServer : IUISync
    {
        /// <summary>
        /// Both statics refer to the same form object; because they are static, constructing a
        /// second instance replaces the form that all existing instances post to.
        /// </summary>
        static ISynchronizeInvoke Sync;
        static FormMain m_mainUI = null;
        /// <summary>
        /// Must run before Execute is used; otherwise Sync is null, the BeginInvoke call throws
        /// inside Execute's try, and the update is silently dropped.
        /// </summary>
        public UISyncBBServer(FormMain FormMain)
        {
            m_mainUI = FormMain;
            Sync = FormMain;
        }

        /// <summary>
        /// BeginInvoke queues the action on the form's thread and returns at once, so the caller
        /// gets no result or completion signal. Exceptions raised by BeginInvoke itself, for
        /// example when the form's handle is not available, are caught here and the action is lost;
        /// exceptions thrown by the action run later on the UI thread and are not caught here.
        /// </summary>
        public void Execute(Action action)
        {
            try
            {
                Sync.BeginInvoke(action, null);
            }
            catch (Exception) { }
        }

        #region BBStatus
        public void UpdateBBStatus(IPAddress address, string info)
        {
            Execute(() =>
            {
                // The lock is taken on the UI thread when the queued action runs, so it only
                // serializes against other code that also locks the form object.
                lock (m_mainUI)
                {
                    m_mainUI.ToolStripStatusLabelInfo.Text = info;
                }
            });
        }
        /// <summary>
        /// The address is converted to text inside the lambda, so a null address fails on the UI
        /// thread when the action runs, not in the caller.
        /// </summary>
        public void UpdateBBStatus(IPAddress address, List<BBClientInfo> clients)
        {
            Execute(() =>
            {
                lock (m_mainUI)
                {
                    m_mainUI.UpdateStatus(address.ToString(), clients);
                }
            });
        }
        #endregion

        #region Availability
        /// <summary>
        /// Clears the availability shown for all entries on the form.
        /// </summary>
        public void MainCleanAllVAvailable(TimeSpan cycleMins)
        {
            Execute(() =>
            {
                lock (m_mainUI)
                {
                    m_mainUI.cleanAllAvailability();
                }
            });
        }

        /// <summary>
        /// The form identifies entries by the text form of the IP address, so the same address must
        /// be formatted identically wherever it is used as a key.
        /// </summary>
        public void MainSetAvailablility(IPAddress ipaddress, bool isAvailable)
        {
            Execute(() =>
            {
                lock (m_mainUI)
                {
                    m_mainUI.setAvailability(ipaddress.ToString(), isAvailable);
                }
            });
        }
        #endregion

        public void MainLoadSelectedDesign()
        {
            throw new NotImplementedException();
        }

        public void MainSelectDesign()
        {
            throw new NotImplementedException();
        }

        public void MainAWSCalendarSettings(string ipAddress, LibComms.AWSCalendarSettings settings)
        {
        }

        public void MainShareFolderSettings(string ipAddress, LibComms.ShareFolderSettings settings)
        {
        }
        public void MainAWSFolderSettings(string ipAddress, LibComms.AWSFolderSettings settings)
        {
        }

        public void MainAWSFileSettings(string ipAddress, LibComms.AWSFileSettings settings)
        {
        }

        public void MainReportingSettingsHTTP(string ipAddress, LibComms.ReportingSettingsHTTP settings)
        {
        }
        public void MainReportingSettingsSQS(string ipAddress, LibComms.ReportingSettingsSQS settings)
        {
        }

        public void MonitorUpdateStatus(string ipAddress, string text)
        {
            throw new NotImplementedException();
        }

        public void MonitorUpdateImage(Image image)
        {
            throw new NotImplementedException();
        }

        public void InstallerUpdateStatus(string data, Color color)
        {
            throw new NotImplementedException();
        }

        public void MainAddNewDisplay(DisplayDescriptor newDescriptor)
        {
            throw new NotImplementedException();
        }

        public void MainAddNewDisplay(IPAddress ipaddress, string name)
        {
        }

        public void MainSetDesignFileName(string fileName)
        {
            throw new NotImplementedException();
        }

        public void MainCleeanAllStatus()
        {
            throw new NotImplementedException();
        }

        public void MainCleanAllMessages()
        {
            throw new NotImplementedException();
        }

        public void MainSetMessageFromDisplay(string ipaddress, string message)
        {
            throw new NotImplementedException();
        }

        public void MainSetStatusFromDisplay(string ipaddress, string message)
        {
            throw new NotImplementedException();
        }
        public void MainSetUploading(string ipAddres, bool isUploading)
        {
        }
        public void MainSetApkGlobalVolBackVol(string IpAddress, string apkVers, string androidId, byte globalVolume, byte backgroundVolume)
        {
        }
        public void MainSetBasicSettings(string ipAddress, BasicSettings settings)
        {
        }
        /// <summary>
        /// Unlike the status and availability methods, this forwards to the form without taking the
        /// form lock.
        /// </summary>
        public void MainSetDisplaySettings(string ipAddress, DisplaySettings settings)
        {
            Execute(() =>
            {
                m_mainUI.SetDisplaySettings(ipAddress, settings);
            });
        }
        public void MainSetDisplayEventsChannelSettings(string ipAddress, EventsChannelSettings settings)
        {
        }
        public void MainSetWebDesignSettings(string ipAddress, WebPrivateSettings settings)
        {
        }
        public void MainCloudFileSettings(string ipAddress, LibComms.AWSCalendarSettings settings)
        {
        }
        public void MainSetWebLoggingSettings(string ipAddress, WebLoggingSettings settings)
        {
        }
        public void MainSetWiFiSettings(string ipAddress, ConfigWiFi settings)
        {
        }
    }
}
