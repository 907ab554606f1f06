/*
 * Windows Forms user control that lists the tasks in one Task Scheduler folder and lets the user
 * create, edit, clone and delete them. Each task runs the uploader set in settings, and its
 * argument string packs the target hosts, a design file path and the task name. Selecting a row
 * decodes that task's first trigger and first action back into the form. Saving passes local
 * checks, then a FormRunner dialog during which readConfigValidationSettingsCompletedCallback
 * compares each screen with m_dsp. A task is registered only when that callback set m_valid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Win32.TaskScheduler;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using FileDialogExtenders;

using LibUtils;
using LibCommon;
using Logging;
using LibComms;


namespace Scheduler
{
    public partial class ControlScheduler : UserControl, ControllerEventHandler
    {
        /// <summary>
        /// Connection to the local Task Scheduler; save builds every new definition through its
        /// NewTask.
        /// </summary>
        Microsoft.Win32.TaskScheduler.TaskService m_taskService;
        /// <summary>
        /// Folder named by Settings.SchedulersFolder; listing, registering, cloning and deleting
        /// tasks in this control all go through it.
        /// </summary>
        Microsoft.Win32.TaskScheduler.TaskFolder m_tasksFolder;
        Microsoft.Win32.TaskScheduler.TaskCollection m_tasks;
        /// <summary>
        /// Messages collected by ValidateScheduleLocal; cleared at the start of each save and shown
        /// in an ErrorDialog when any were added.
        /// </summary>
        List<string> m_errors = new List<string>();
        string m_schedulesPath;
        List<string> m_allScreens;
        /// <summary>
        /// Gate for registering a task: reset to false before each save and set true only by
        /// readConfigValidationSettingsCompletedCallback, when all screens answered and either
        /// matched or the user accepted the differences.
        /// </summary>
        private bool m_valid = false;
        /// <summary>
        /// Dialog shown during save; the validation callback closes it through end(), so it is
        /// assigned before remote results can arrive.
        /// </summary>
        private FormRunner m_formRunner;
        /// <summary>
        /// Display info of the design most recently previewed; ImportFromXML overwrites it by ref,
        /// and the remote check compares its size and revision with each screen.
        /// </summary>
        private DisplayInfo m_dsp;

        /// <summary>
        /// Design path from the last local validation, reused by the per-screen revision check in
        /// the callback.
        /// </summary>
        private string m_configFilePath;
        /// <summary>
        /// True after New, false after Edit, Clone or a double-click; decides whether save checks
        /// for a renamed task and replaces the old list row.
        /// </summary>
        private bool IsNew;
        private System.ComponentModel.IContainer components;
        private TextBox textBoxScheduleDescription;
        private Label label17;
        private ListView listViewAllSchedules;
        private Button buttonScheduleSave;
        private DateTimePicker dateTimePickerScheduleStart;
        private TextBox textBoxScheduleName;
        private Label label21;
        private ContextMenuStrip contextMenuSchedules;
        private ToolStripMenuItem toolStripMenuScheduleNew;
        private ToolStripMenuItem toolStripMenuScheduleModify;
        private ToolStripMenuItem toolStripMenuScheduleDelete;
        private ToolStripSeparator toolStripSeparator1;
        private ImageList imageList;
        /// <summary>
        /// Separators for the uploader argument string: '~' between fields and ',' between hosts;
        /// spaces in the design path and task name are written as '%'.
        /// </summary>
        private char m_charSeparator1 = '~';
        private char m_charSeparator2 = ',';
        private char spaceChar = '%';
        private Label label1;
        private ListView listViewDesignFiles;
        private ColumnHeader columnHeaderDesignFile;
        private Label label2;
        private DateTimePicker dateTimePickerScheduleEnd;
        private RadioButton radioButtonOneTime;
        private RadioButton radioButtonMonthly;
        private RadioButton radioButtonWeekly;
        private RadioButton radioButtonDaily;
        private CheckBox checkBoxEnabled;
        private GroupBox groupBoxDates;
        private ComboBox comboBoxRepeatEveryMinutes;
        private CheckBox checkBoxEveryMinutes;
        private Label label6;
        private CheckBox checkBoxExpireEnabled;
        public GroupBox groupBoxDaily;
        private NumericUpDown numericUpDownRecurDays;
        private Label label9;
        private Label label10;
        private GroupBox groupBoxWeekly;
        private CheckBox checkBoxMonday;
        private CheckBox checkBoxThursday;
        private CheckBox checkBoxWednesday;
        private CheckBox checkBoxFriday;
        private CheckBox checkBoxSunday;
        private CheckBox checkBoxTuesday;
        private CheckBox checkBoxSaturday;
        private NumericUpDown numericUpDownRepeatWeeks;
        private Label label5;
        private Label label4;
        private GroupBox groupBoxMonthly;
        private Label label8;
        private ImageList imageList2;
        private PresentationControls.CheckBoxComboBox comboMonths;
        private PresentationControls.CheckBoxComboBox comboDays;
        private Label label7;
        private TextBox textBoxDesignFile;
        private Label label11;
        private Button btnBrowseDesign;
        private ColumnHeader columnHeaderSize;
        private ColumnHeader columnHeaderRevision;
        private PictureBox pictureBoxPreview;
        private Button buttonRefresh;
        private Label label3;
        private ToolStripMenuItem toolStripMenuScheduleClone;
        private PresentationControls.CheckBoxComboBox comboBoxIPAddress;
        private ColumnHeader columnHeader1;
        private Button buttonSettings;
        private ToolTip toolTip;

        /// <summary>
        /// Takes the screen addresses offered in the target picker. The task folder is opened, or
        /// created when GetFolder throws, before InitializeComponent runs.
        /// </summary>
        public ControlScheduler(List<string> allScreens)
        {
            m_allScreens = allScreens;
            m_taskService = new Microsoft.Win32.TaskScheduler.TaskService();
            try
            {
                m_tasksFolder = m_taskService.GetFolder(Properties.Settings.Default.SchedulersFolder);
            }
            catch (Exception)
            {
                m_tasksFolder = m_taskService.RootFolder.CreateFolder(Properties.Settings.Default.SchedulersFolder);
            }
            m_tasks = m_tasksFolder.GetTasks();
            InitializeComponent();
            m_schedulesPath = Properties.Settings.Default.SchedulersFolder;
            m_dsp = new DisplayInfo();

            // The daily box sits inside groupBoxDates, while the weekly and monthly boxes are
            // children of the control, so both offsets are added; with the designer values this
            // gives (104 + 86, 106 + 51) = (190, 157).
            Point newLocation = new Point(groupBoxDates.Location.X + groupBoxDaily.Location.X, groupBoxDates.Location.Y + groupBoxDaily.Location.Y);

            groupBoxWeekly.Location = newLocation;
            groupBoxWeekly.Visible = false;
            groupBoxMonthly.Location = newLocation;
            groupBoxMonthly.Visible = false;
            // All three recurrence boxes start hidden; the radio handlers and fillGuiFromItem show
            // the one that matches the trigger type.
            groupBoxDaily.Visible = false;
        }

        /// <summary>
        /// Runs on the Load event and again from the reload handlers, which call ClearScheduleGui
        /// first because every step here appends items.
        /// </summary>
        private void SchedulePanel_Load(object sender, EventArgs e)
        {

            Cursor.Current = Cursors.WaitCursor;

            // Re-reads the folder so tasks registered since construction appear; each row keeps
            // its Task in Tag, which selection, clone, delete and scheduleExists cast back.
            m_tasks = m_tasksFolder.GetTasks();
            foreach (Microsoft.Win32.TaskScheduler.Task t in m_tasks)
            {
                ListViewItem item1 = new ListViewItem(t.Name, 0);
                item1.Tag = t;

                listViewAllSchedules.Items.Add(item1);
            }  

            // A file is listed only when its extension contains the design or play extension and
            // its XML yields a DisplayInfo; a 1920 by 1080 design shows 1920X1080 in the Size
            // column.
            if (Directory.Exists(CONST.FolderDesigns))
            {
                string[] dirs = Directory.GetFiles(CONST.FolderDesigns);

                foreach (string file in dirs)
                {
                    FileInfo fi = new FileInfo(file);
                    if ((fi.Extension.Contains(CONST.DroidFileExtension) || (fi.Extension.Contains(CONST.PlayFileExtension))))
                    {
                        DisplayInfo dspTemp = ProcUtil.GetDspFromXML(file);

                        if (dspTemp != null)
                        {

                            ListViewItem item1 = new ListViewItem(fi.Name);
                            item1.ImageIndex = 1;

                            item1.SubItems.Add(dspTemp.Width + "X" + dspTemp.Height);
                            item1.SubItems.Add(dspTemp.Revision);
                            listViewDesignFiles.Items.Add(item1);
                        }
                    }
                }
            }

            // The form opens read-only; New, Edit, Clone or a double-click unlocks it.
            MakeScheduleWriteble(false);
            radioButtonOneTime.Checked = true;
            comboBoxIPAddress.Clear();
            foreach (string ip in m_allScreens)
            { 
                comboBoxIPAddress.Items.Add(ip);
            }

            // Month items are the invariant names January to December and day items the strings 1
            // to 31; fillGuiFromItem and save look items up by exactly these texts.
            comboMonths.Clear();
            for (int i = 0; i < 12; i++)
            {
                comboMonths.Items.Add(System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat.MonthNames[i]);
            }

            comboDays.Clear();
            for (int i = 1; i < 32; i++)
            {
                comboDays.Items.Add(i.ToString());
            }

            // Selecting the first row raises SelectedIndexChanged, which fills the form from that
            // task.
            if (listViewAllSchedules.Items.Count > 0)
            {
                listViewAllSchedules.Items[0].Selected = true;
            }
            
            this.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);

            Cursor.Current = Cursors.Default;
        }


        #region ControllerEventHandler Members

        void ControllerEventHandler.OnKeyDown(KeyEventArgs e)
        {
        }

       #endregion

        /// <summary>
        /// Saves user settings and always returns true.
        /// </summary>
        public bool HandleControlEnd()
        {
            Properties.Settings.Default.Save();
            return true;
        }

        /// <summary>
        /// Remembers the selected row index, rebuilds both lists and all pickers, then reselects
        /// that row; row 0 needs no step because Load already selects it. An empty schedule list
        /// does nothing.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {

            if (!(listViewAllSchedules.Items == null || listViewAllSchedules.Items.Count <= 0))
            {
                Cursor.Current = Cursors.WaitCursor;

                int index = -1;

                if (listViewAllSchedules.SelectedItems.Count > 0)
                {
                    index = listViewAllSchedules.SelectedItems[0].Index;
                    
                }
                ClearScheduleGui();
                SchedulePanel_Load(null, null);

                if (index > 0)
                {
                    listViewAllSchedules.Items[index].Selected = true;
                }
            }
        }

   
        /// <summary>
        /// Decodes a registered task into the form. It expects at least one trigger and an
        /// ExecAction as the first action, as save registers them, and reads only the first
        /// trigger. It only sets checks and never clears them, so the caller resets the form first.
        /// </summary>
        private void fillGuiFromItem(Microsoft.Win32.TaskScheduler.Task selectedTask)
		{
			textBoxScheduleName.Text = selectedTask.Name;

            TaskDefinition td = selectedTask.Definition;
            textBoxScheduleDescription.Text = td.RegistrationInfo.Description;

            TaskSettings settings = td.Settings;

            checkBoxEnabled.Checked = settings.Enabled;

            Trigger trigger = td.Triggers[0];
            {
                dateTimePickerScheduleStart.Value = trigger.StartBoundary;
                // A one-time schedule is a Time trigger; its recurrence boxes stay hidden after
                // the caller's reset.
                if (trigger.TriggerType == TaskTriggerType.Time) 
                {
                    radioButtonOneTime.Checked = true; 
                }
                if (trigger.TriggerType == TaskTriggerType.Daily)
                {
                    radioButtonDaily.Checked = true;
                    groupBoxDaily.Visible = true;
                    DailyTrigger dt = (DailyTrigger)td.Triggers[0];
                    numericUpDownRecurDays.Value = dt.DaysInterval;
                }
                else if (trigger.TriggerType == TaskTriggerType.Weekly)
                {
                    radioButtonWeekly.Checked = true;
                    groupBoxWeekly.Visible = true;
                    WeeklyTrigger wt = (WeeklyTrigger)td.Triggers[0];

                    // Each weekday flag in the trigger's mask checks its box; Monday | Friday
                    // checks exactly those two.
                    DaysOfTheWeek dw = wt.DaysOfWeek;

                    if ((dw & DaysOfTheWeek.Sunday) == DaysOfTheWeek.Sunday) { checkBoxSunday.Checked = true; }
                    if ((dw & DaysOfTheWeek.Monday) == DaysOfTheWeek.Monday) { checkBoxMonday.Checked = true; }
                    if ((dw & DaysOfTheWeek.Tuesday) == DaysOfTheWeek.Tuesday) { checkBoxTuesday.Checked = true; }
                    if ((dw & DaysOfTheWeek.Wednesday) == DaysOfTheWeek.Wednesday) { checkBoxWednesday.Checked = true; }
                    if ((dw & DaysOfTheWeek.Thursday) == DaysOfTheWeek.Thursday) { checkBoxThursday.Checked = true; }
                    if ((dw & DaysOfTheWeek.Friday) == DaysOfTheWeek.Friday) { checkBoxFriday.Checked = true; }
                    if ((dw & DaysOfTheWeek.Saturday) == DaysOfTheWeek.Saturday) { checkBoxSaturday.Checked = true; }

                    numericUpDownRepeatWeeks.Value = wt.WeeksInterval;
                }
                else if (trigger.TriggerType == TaskTriggerType.Monthly)
                {
                    radioButtonMonthly.Checked = true;
                    groupBoxMonthly.Visible = true;
                    MonthlyTrigger mt = (MonthlyTrigger)td.Triggers[0];

                    // Months are matched by name against the invariant month items added in Load.
                    MonthsOfTheYear m = mt.MonthsOfYear;

					if ((m & MonthsOfTheYear.January) == MonthsOfTheYear.January) { comboMonths.CheckBoxItems["January"].Checked = true; }
					if ((m & MonthsOfTheYear.February) == MonthsOfTheYear.February) { comboMonths.CheckBoxItems["February"].Checked = true; }
					if ((m & MonthsOfTheYear.March) == MonthsOfTheYear.March) { comboMonths.CheckBoxItems["March"].Checked = true; }
					if ((m & MonthsOfTheYear.April) == MonthsOfTheYear.April) { comboMonths.CheckBoxItems["April"].Checked = true; }
					if ((m & MonthsOfTheYear.May) == MonthsOfTheYear.May) { comboMonths.CheckBoxItems["May"].Checked = true; }
					if ((m & MonthsOfTheYear.June) == MonthsOfTheYear.June) { comboMonths.CheckBoxItems["June"].Checked = true; }
					if ((m & MonthsOfTheYear.July) == MonthsOfTheYear.July) { comboMonths.CheckBoxItems["July"].Checked = true; }
					if ((m & MonthsOfTheYear.August) == MonthsOfTheYear.August) { comboMonths.CheckBoxItems["August"].Checked = true; }
					if ((m & MonthsOfTheYear.September) == MonthsOfTheYear.September) { comboMonths.CheckBoxItems["September"].Checked = true; }
					if ((m & MonthsOfTheYear.October) == MonthsOfTheYear.October) { comboMonths.CheckBoxItems["October"].Checked = true; }
					if ((m & MonthsOfTheYear.November) == MonthsOfTheYear.November) { comboMonths.CheckBoxItems["November"].Checked = true;  }
					if ((m & MonthsOfTheYear.December) == MonthsOfTheYear.December) { comboMonths.CheckBoxItems["December"].Checked = true; }

                    // Each day number finds its item by text, so day 15 checks item "15".
                    List<int> selectedDays = new List<int>(mt.DaysOfMonth);
                    foreach(int day in selectedDays)
                    {
                        comboDays.CheckBoxItems[day.ToString()].Checked = true;
                    }
                }
                
                // A non-zero repetition interval is shown in minutes: 15 minutes becomes "15
                // minutes", the drop-down text that save parses back.
                TimeSpan ts = trigger.Repetition.Interval;
                if (ts!=TimeSpan.Zero)
                {
                    checkBoxEveryMinutes.Checked = true;
                    comboBoxRepeatEveryMinutes.Text = ts.TotalMinutes.ToString() + " minutes";
                }
                else
                {
                    checkBoxEveryMinutes.Checked = false;
                }

                // MinValue or MaxValue both mean the trigger has no end; any other value turns on
                // expiry and shows that date.
                if ((trigger.EndBoundary != DateTime.MinValue) && (trigger.EndBoundary != DateTime.MaxValue))
                {
                    checkBoxExpireEnabled.Checked = true;
                    dateTimePickerScheduleEnd.Value = trigger.EndBoundary;
                }
                else
                {
                    dateTimePickerScheduleEnd.Value = System.DateTime.Now;
                }
            }
            
            // Arguments are hosts~designPath~name. Field 0 checks every host item whose text is in
            // the comma list, and field 1 restores the design path with '%' turned back into
            // spaces. The name box is filled from the task name instead of field 2.
            ExecAction action = (ExecAction)td.Actions[0];
            string[] singleParameters = action.Arguments.Split(m_charSeparator1);

            if (singleParameters[0] != null)
            {
                string[] iplist = singleParameters[0].Trim().Split(m_charSeparator2);
                foreach (PresentationControls.CheckBoxComboBoxItem cbipi in comboBoxIPAddress.CheckBoxItems)
                {
                    if (iplist.Contains(cbipi.Text))
                    {
                        cbipi.Checked = true;
                    }
                }
            }

            if (singleParameters[1] != null)
            {
                textBoxDesignFile.Text = singleParameters[1].Trim().Replace(spaceChar, ' ');
            }
		}

        /// <summary>
        /// Clears and unlocks the form; save then registers under the typed name and skips the
        /// rename cleanup.
        /// </summary>
        private void toolStripMenuScheduleNew_Click(object sender, EventArgs e)
        {
            CleanScheduleGui();
            MakeScheduleWriteble(true);
            IsNew = true;
        }

        /// <summary>
        /// Unlocks the already filled form of the selected task; save then treats a changed name as
        /// a rename.
        /// </summary>
        private void toolStripMenuScheduleModify_Click(object sender, EventArgs e)
        {
            MakeScheduleWriteble(true);
            IsNew = false;
        }

        /// <summary>
        /// Reads the selected row, which the right-click handler ensures before enabling this item.
        /// The definition is copied under the name plus "-CLONE" as a SYSTEM service-account task,
        /// and CreateOrUpdate overwrites an earlier clone of that name. Selecting the new row
        /// refills the form from the copy before it is unlocked.
        /// </summary>
        private void toolStripMenuScheduleClone_Click(object sender, EventArgs e)
        {
            Microsoft.Win32.TaskScheduler.Task taskReference = (Microsoft.Win32.TaskScheduler.Task)listViewAllSchedules.SelectedItems[0].Tag;
            Microsoft.Win32.TaskScheduler.Task taskClone = m_tasksFolder.RegisterTaskDefinition(taskReference.Name + "-CLONE", taskReference.Definition, TaskCreation.CreateOrUpdate, "SYSTEM", null, TaskLogonType.ServiceAccount);

            ListViewItem item1 = new ListViewItem(taskClone.Name, 0);
            item1.Tag = taskClone;


            listViewAllSchedules.Items.Add(item1);
            item1.Selected = true;

            MakeScheduleWriteble(true);

            IsNew = false;
        }

        /// <summary>
        /// After confirmation the task is deleted from the folder; an exception from the delete is
        /// ignored, and the row is removed either way. The first remaining row is then selected,
        /// which refills the form.
        /// </summary>
        private void toolStripMenuScheduleDelete_Click(object sender, EventArgs e)
        {
            Microsoft.Win32.TaskScheduler.Task t = (Microsoft.Win32.TaskScheduler.Task)listViewAllSchedules.SelectedItems[0].Tag;

            if (DialogResult.Yes == ThemedMessageBox.Show(this, "Are you sure you want to permanently delete '" + t.Name + "'?",
                "Warning delete is permanent", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {

                try
                {
                    Microsoft.Win32.TaskScheduler.Task taskReference = (Microsoft.Win32.TaskScheduler.Task)listViewAllSchedules.SelectedItems[0].Tag;
                    m_tasksFolder.DeleteTask(taskReference.Name);
                }
                catch (Exception)
                { 
                }

                listViewAllSchedules.Items.Remove(listViewAllSchedules.SelectedItems[0]);

                if (listViewAllSchedules.Items.Count > 0)
                {
                    listViewAllSchedules.Items[0].Selected = true;
                    buttonScheduleSave.Visible = false;
                }
            }
                        
        }

        /// <summary>
        /// Three gates come before any task is written: the uploader path from settings must exist,
        /// ValidateScheduleLocal must add no errors, and the FormRunner dialog must leave m_valid
        /// true. Only then is a new definition built from the form and registered with
        /// CreateOrUpdate, replacing a task of the same name.
        /// </summary>
        private void buttonScheduleSave_Click(object sender, EventArgs e)
        {
            Microsoft.Win32.TaskScheduler.Task t = null;
            if (string.IsNullOrEmpty(Properties.Settings.Default.UploaderPath) || !File.Exists(Properties.Settings.Default.UploaderPath))
            {
                ThemedMessageBox.Show(this, "\nUploader path is invalid. \nPlease run Settings first and set a valid path for Uploader.",
    "Wrong uploader path!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            m_errors.Clear();
            m_valid = false;
			
            // Path.Combine returns the second path unchanged when it is rooted, so a full path
            // from the browse dialog or the design list is kept, while a bare file name goes under
            // the designs folder.
            string designFile = Path.Combine(CONST.FolderDesigns, textBoxDesignFile.Text);

            ValidateScheduleLocal(designFile);

            
            if (m_errors.Count > 0)
            {
                Cursor.Current = Cursors.Default;
                ErrorDialog ed = new ErrorDialog(
                    "'" + textBoxScheduleName.Text + "': Please fix the following errors:", m_errors);
                ed.ShowDialog();
                return;
            }
            else
            {
                // m_valid stays false unless readConfigValidationSettingsCompletedCallback sets it
                // while this dialog is open; otherwise the method returns with nothing saved.
                m_formRunner = new FormRunner(this, designFile);

                m_formRunner.ShowDialog();

                if (!m_valid)
                {
                    return;
                }
                

                try
                {

                    TaskDefinition taskDefinition = m_taskService.NewTask();
                    taskDefinition.RegistrationInfo.Description = textBoxScheduleDescription.Text;
                    // Every saved task gets high priority; the enabled flag comes from the form.
                    taskDefinition.Settings.Priority = ProcessPriorityClass.High;
                    taskDefinition.Settings.Enabled = checkBoxEnabled.Checked;

                    TaskSettings settings = taskDefinition.Settings;

                    Trigger selectedTrigger = null;

                    // One of the four radio buttons picks the trigger type built here.
                    if (this.radioButtonOneTime.Checked)
                    {
                        selectedTrigger = new TimeTrigger(this.dateTimePickerScheduleStart.Value);

                    }
                    else if (this.radioButtonDaily.Checked)
                    {
                        // The day spinner's minimum is 1, so the interval branch is the one
                        // normally taken; the value is narrowed to short for the trigger.
                        if (numericUpDownRecurDays.Value > 0)
                        {
                            selectedTrigger = new DailyTrigger((short)numericUpDownRecurDays.Value);
                        }
                        else
                        {
                            selectedTrigger = new DailyTrigger();
                        }
                    }
                    else if (this.radioButtonWeekly.Checked)
                    {
                        // Weekday boxes are OR-ed into a flag mask: Sunday and Wednesday give
                        // Sunday | Wednesday, repeating every numericUpDownRepeatWeeks weeks.
                        DaysOfTheWeek dw = new DaysOfTheWeek();

                        if (checkBoxSunday.Checked) { dw = dw | DaysOfTheWeek.Sunday; }
                        if (checkBoxMonday.Checked) { dw = dw | DaysOfTheWeek.Monday; }
                        if (checkBoxTuesday.Checked) { dw = dw | DaysOfTheWeek.Tuesday; }
                        if (checkBoxWednesday.Checked) { dw = dw | DaysOfTheWeek.Wednesday; }
                        if (checkBoxThursday.Checked) { dw = dw | DaysOfTheWeek.Thursday; }
                        if (checkBoxFriday.Checked) { dw = dw | DaysOfTheWeek.Friday; }
                        if (checkBoxSaturday.Checked) { dw = dw | DaysOfTheWeek.Saturday; }

                        selectedTrigger = new WeeklyTrigger(dw, (short)numericUpDownRepeatWeeks.Value);

                    }
                    else if (this.radioButtonMonthly.Checked)
                    {
                        MonthsOfTheYear monthlySelection = new MonthsOfTheYear();

                        string currentMonthSelected =  comboMonths.SelectedText;

                        if (comboMonths.CheckBoxItems["January"].Checked) {monthlySelection = monthlySelection | MonthsOfTheYear.January;}
						if (comboMonths.CheckBoxItems["February"].Checked) { monthlySelection = monthlySelection | MonthsOfTheYear.February; }
						if (comboMonths.CheckBoxItems["March"].Checked) { monthlySelection = monthlySelection | MonthsOfTheYear.March; }
						if (comboMonths.CheckBoxItems["April"].Checked) { monthlySelection = monthlySelection | MonthsOfTheYear.April; }
						if (comboMonths.CheckBoxItems["May"].Checked) { monthlySelection = monthlySelection | MonthsOfTheYear.May; }
						if (comboMonths.CheckBoxItems["June"].Checked) { monthlySelection = monthlySelection | MonthsOfTheYear.June; }
						if (comboMonths.CheckBoxItems["July"].Checked) { monthlySelection = monthlySelection | MonthsOfTheYear.July; }
						if (comboMonths.CheckBoxItems["August"].Checked) { monthlySelection = monthlySelection | MonthsOfTheYear.August; }
						if (comboMonths.CheckBoxItems["September"].Checked) { monthlySelection = monthlySelection | MonthsOfTheYear.September; }
						if (comboMonths.CheckBoxItems["October"].Checked) { monthlySelection = monthlySelection | MonthsOfTheYear.October; }
						if (comboMonths.CheckBoxItems["November"].Checked) { monthlySelection = monthlySelection | MonthsOfTheYear.November; }
						if (comboMonths.CheckBoxItems["December"].Checked) { monthlySelection = monthlySelection | MonthsOfTheYear.December; }

						// Checked day items become a day-number list; items 1 and 15 give {1, 15}.
						List<int> selectedDays = new List<int>();
                        string currentDaySelected =  comboDays.SelectedText;
                        for (int i = 1; i < 32; i++)
                        {
                            if (comboDays.CheckBoxItems[i.ToString()].Checked) 
                            {
                                selectedDays.Add(i);
                            }
                        }

                        // The trigger is built with day 1 and all months, and both are then
                        // replaced by the selections.
                        selectedTrigger = new MonthlyTrigger(1, MonthsOfTheYear.AllMonths);
                        ((MonthlyTrigger)selectedTrigger).DaysOfMonth = selectedDays.ToArray();
                        ((MonthlyTrigger)selectedTrigger).MonthsOfYear = monthlySelection;
                    }

                    // The interval is parsed from the first word of the repeat text: "30 minutes"
                    // gives 30 and a 30-minute interval. Text that does not parse leaves the
                    // interval unset here.
                    if (this.checkBoxEveryMinutes.Checked)
                    {
                        int resultRepeater = 0;
                        if (int.TryParse(comboBoxRepeatEveryMinutes.Text.Split(' ')[0], out resultRepeater))
                        {
                            selectedTrigger.Repetition.Interval = TimeSpan.FromMinutes(resultRepeater);
                        }

                    }
                    else
                    {
                        selectedTrigger.Repetition.Interval = new TimeSpan(0);

                    }

                    // Without expiry no end boundary is assigned.
                    if (this.checkBoxExpireEnabled.Checked)
                    {
                        selectedTrigger.EndBoundary = dateTimePickerScheduleEnd.Value;
                    }

                    // Also set for the one-time trigger, whose constructor already received the
                    // same value.
                    selectedTrigger.StartBoundary = dateTimePickerScheduleStart.Value;

                    // Spaces become '%' in the copies of the design path and name that go into the
                    // argument string.
                    designFile = designFile.Replace(' ', spaceChar);

                    string taskName = textBoxScheduleName.Text.Replace(' ', spaceChar);
                    string hostList = "";
                    for (int i = 0; i < comboBoxIPAddress.CheckBoxItems.Count; i++)
                    {
                        if (comboBoxIPAddress.CheckBoxItems[i].Checked && comboBoxIPAddress.CheckBoxItems[i].Text.Length > 0)
                        {
                            hostList = hostList + comboBoxIPAddress.CheckBoxItems[i].Text + m_charSeparator2;
                        }
                    }

                    hostList = hostList.Substring(0, hostList.Length - 1);

                    ExecAction action = new ExecAction(Properties.Settings.Default.UploaderPath, hostList + m_charSeparator1.ToString() + designFile + m_charSeparator1.ToString() + taskName, null);

                    action.WorkingDirectory = Path.GetDirectoryName(Properties.Settings.Default.UploaderPath);

                    taskDefinition.Actions.Add(action);
                    taskDefinition.Triggers.Add(selectedTrigger);

                    // The task is registered under the name as typed, with spaces, and runs as the
                    // SYSTEM service account.
                    t = m_tasksFolder.RegisterTaskDefinition(textBoxScheduleName.Text, taskDefinition, TaskCreation.CreateOrUpdate, "SYSTEM", null, TaskLogonType.ServiceAccount);

                    //delete old item if it was renamed
                    if (!IsNew && listViewAllSchedules.SelectedItems[0].Text != t.Name)
                    {
                        // The old task is deleted only after the renamed one was registered, so a
                        // failed registration leaves the original in place.
                        m_tasksFolder.DeleteTask(listViewAllSchedules.SelectedItems[0].Text);
                    }

                }
                catch (Exception ex)
                {
                    // A failure while building or registering shows the full exception text and
                    // leaves the form unlocked for correction.
                    Cursor.Current = Cursors.Default;
                    ThemedMessageBox.Show(this, "Schedule '" + textBoxScheduleName.Text + " can not be saved. Error: " + ex.ToString(),
                    "Saving Report Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    
                    return;
                }
            }

            // On an edit the old row is removed, and a fresh row holding the newly registered Task
            // is added. Selecting it refills the form from the saved task before the form is
            // locked again.
            if (!IsNew)
            {
                listViewAllSchedules.Items.Remove(listViewAllSchedules.SelectedItems[0]);
            }

            ListViewItem item1 = new ListViewItem(t.Name, 0);
            item1.Tag = t;
            listViewAllSchedules.Items.Add(item1);
            item1.Selected = true;
                        
            MakeScheduleWriteble(false);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Acts only when a row is selected, so events with no selection are skipped. The form is
        /// reset, locked and all recurrence boxes hidden before decoding, because fillGuiFromItem
        /// only turns things on.
        /// </summary>
        private void listViewAllSchedules_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewAllSchedules.SelectedItems.Count > 0)
            {
                CleanScheduleGui();
                MakeScheduleWriteble(false);
                groupBoxDaily.Visible = false;
                groupBoxWeekly.Visible = false;
                groupBoxMonthly.Visible = false;

                ListViewItem item1 = listViewAllSchedules.SelectedItems[0];
                if (item1.Tag != null)
                {
                    fillGuiFromItem((Microsoft.Win32.TaskScheduler.Task)item1.Tag);
                }
            }
        }

        #region INternal Functions

        /// <summary>
        /// Adds a message to m_errors for each failed check and stops nothing itself; the caller
        /// decides from the count. It also records designFile for the later per-screen revision
        /// check.
        /// </summary>
        public void ValidateScheduleLocal(string designFile)
        {
            m_configFilePath = designFile;
            string ipString = string.Empty;
            bool atLeastOneFileNotFound = false;

            // The name clash check runs only for a new or renamed schedule, since an unchanged
            // name matches its own row. When the schedule is not new, this reads the selected row.
            if ((IsNew || textBoxScheduleName.Text != listViewAllSchedules.SelectedItems[0].Text) && scheduleExists())
            {
                m_errors.Add("This schedule name is already used. Please choose another one");
            }
            
            if (textBoxScheduleName.Text.Length <= 0)
            {
                m_errors.Add("This schedule has NO name. Please set one.");
            }

            if (string.IsNullOrEmpty(textBoxDesignFile.Text))
            {
                m_errors.Add("No design file selected. Please select one.");
                atLeastOneFileNotFound = true;
            }

            FileInfo fiDesignName = new FileInfo(designFile);
            if (!fiDesignName.Exists)
            {
                m_errors.Add("Design file doesn't exist. Please check the path and try again.");
                atLeastOneFileNotFound = true;
            }

            if (textBoxScheduleDescription.Text.Length <= 0)
            {
                m_errors.Add("This schedule has NO description. Please add one.");
            }

            // The start must be later than now, for edits too, so a task whose start has passed is
            // saved only after its start is moved.
            if (System.DateTime.Now > dateTimePickerScheduleStart.Value)
            {
                m_errors.Add("Scheduled report start time is in the past. It should be in the future.");
            }
                                 
            if (checkBoxExpireEnabled.Checked)
            {
                if (System.DateTime.Now > dateTimePickerScheduleEnd.Value)
                {
                    m_errors.Add("Scheduled report end time is in the past. It should be in the future.");
                }

                // The end must be at least one minute after the start: a start of 10:00:00 and an
                // end of 10:00:30 give 0.5 minutes and fail.
                if ((dateTimePickerScheduleEnd.Value - dateTimePickerScheduleStart.Value).TotalMinutes < 1)
                {
                    m_errors.Add("Scheduled report end time should be later than the start time.");
                }

            }
            
            // Checked host texts that do not parse as IP addresses are skipped, so a selection
            // made only of such entries counts as none.
            List<IPAddress> listHosts = new List<IPAddress>();
            foreach (PresentationControls.CheckBoxComboBoxItem cbipi in comboBoxIPAddress.CheckBoxItems)
            {
                if (cbipi.Text.Length > 0 && cbipi.Checked)
                {
                    try
                    {
                        listHosts.Add(IPAddress.Parse(cbipi.Text));
                    }
                    catch (Exception)
                    {
                       
                    }
                }
            }

            if (listHosts.Count <= 0)
            {
                m_errors.Add("No target screens have been selected.  Please select at least one.");
            }
            
            ContentDownloadService cSer = Comms.CommsDownloadService;

            // The design service check runs only when a design name was given and the file exists;
            // its messages join the other errors.
            if (!atLeastOneFileNotFound)
            {
				List<string> errorStrings = cSer.VerifyDesign(designFile);
				if (errorStrings.Count > 0)
				{
					foreach (var error in errorStrings)
					{
						m_errors.Add(error);
					}
				}
			}
        }

		/// <summary>
		/// Asks each checked, parseable host for its display settings and returns at once. The
		/// reply delegate posts the result with BeginInvoke, so
		/// readConfigValidationSettingsCompletedCallback runs on this control's UI thread whichever
		/// thread delivers the reply.
		/// </summary>
		public void ValidateScheduleRemote(string designFile)
		{
			List<IPAddress> listHosts = new List<IPAddress>();
			foreach (PresentationControls.CheckBoxComboBoxItem cbipi in comboBoxIPAddress.CheckBoxItems)
			{
				if (cbipi.Text.Length > 0 && cbipi.Checked)
				{
					try
					{
						listHosts.Add(IPAddress.Parse(cbipi.Text));
					}
					catch (Exception)
					{

					}
				}
			}

			Comms.CommsScreenConfigurationService.ReadConfigValidationSettings(listHosts, delegate(Dictionary<IPAddress, DownloadConfigValidationSettings> settings)
			{
				this.BeginInvoke((MethodInvoker)delegate()
				{
					readConfigValidationSettingsCompletedCallback(settings);
				});
			});
		}

        /// <summary>
        /// Sorts the replies into outcomes. An unanswered screen lists the non-responders and ends
        /// without m_valid. A revision below the design's, or ProcUtil.ValidateRevisions messages,
        /// give an unsupported configuration. Size or orientation differences alone are warnings,
        /// accepted only when the user presses OK.
        /// </summary>
        private void readConfigValidationSettingsCompletedCallback(Dictionary<IPAddress, DownloadConfigValidationSettings> settings)
		{
			Logger.Instance.LogDebug("------------- Start Validation in Scheduler--------------");
			// criticalFailure starts true and only revision problems set it false; the branches
			// below treat false as an unsupported configuration.
			bool criticalFailure = true;
			bool flipped = m_dsp.Flipped;
			int height = m_dsp.getHeightInt();
			int width = m_dsp.getWidthInt();
			bool noErrors = true;
			List<string> noResponses = new List<string>();
			bool sameDisplays = true;
			List<string> dislikeSettings = new List<string>();
			foreach (DownloadConfigValidationSettings s in settings.Values)
			{
				if (!s.Responded)
				{
					noErrors = false;
					noResponses.Add(s.IPAddress.ToString() + " did not respond please try again or remove device from upgrade");
				}
				else
				{
					// A design of width 1080 and height 1920 against a screen reporting 1920 by
					// 1080 has swapped sides, giving "different orientation, current: Landscape,
					// new: Portrait"; any other mismatch is reported as a resolution difference.
					if ((height != s.Height) || (width != s.Width))
					{
						if ((height == s.Width) && (width == s.Height))
						{
							sameDisplays = false;
							string servOrientationLoc = "Landscape";
							if (s.Width < s.Height)
							{
								servOrientationLoc = "Portrait";
							}

							string newOrientationLoc = "Portrait";
							if (width > height)
							{
								newOrientationLoc = "Landscape";
							}
							dislikeSettings.Add(s.IPAddress.ToString() + " has different orientation, current: " + servOrientationLoc + ", new: " + newOrientationLoc);
						}
						else
						{
							sameDisplays = false;
							dislikeSettings.Add(s.IPAddress.ToString() + " has different resolution, current: " +
								s.Width.ToString() + "x" + s.Height.ToString() + ", new: " + width + "x" + height);
						}
					}

					// A screen reporting a revision below the design's RevisionByte cannot run it.
					if (s.Revision < m_dsp.RevisionByte)
					{
						sameDisplays = false;
						criticalFailure = false;
						dislikeSettings.Add(s.IPAddress.ToString() + " doesnt support this revision, current: '" + s.RevisionString() +
							"', new: '" + m_dsp.DroidVersion() + "' Please Upgrade your screen software!");
					}

					//validate behaviour per screen
					List<string> errorStrings = ProcUtil.ValidateRevisions(m_configFilePath, (int)s.Revision);
					// The design file recorded by ValidateScheduleLocal is checked against this
					// screen's revision; any message makes the configuration unsupported.
					if (errorStrings.Count > 0)
					{
						sameDisplays = false;
						criticalFailure = false;
						dislikeSettings.Add(s.IPAddress.ToString() + " failed revision validation check:");
						dislikeSettings.AddRange(errorStrings);
					}
				}
			}

			// Non-responders take precedence over every other finding.
			if (!noErrors)
			{
				using (ErrorDialog ed = new ErrorDialog("Devices didn't respond",
									noResponses))
				{
					ed.ShowDialog();
				}
				m_formRunner.end();
			}
			else if (!sameDisplays && criticalFailure)
			{
				Logger.Instance.LogInfo("Not all displays are the same - but Configuration is acceptable!");
				using (ErrorDialogDetailed ed = new ErrorDialogDetailed("Devices didn't respond",
									dislikeSettings))
				{

					// Only OK in the detailed dialog accepts mismatched displays.
					if (ed.ShowDialog() == DialogResult.OK)
					{
						m_valid = true;
					}

					m_formRunner.end();
				}
				}
			else if (!criticalFailure)
			{
                Logger.Instance.LogInfo("Error - configuration is not supported!");
                using (ErrorDialogDetailed ed = new ErrorDialogDetailed("Unsupported Configuration",
									dislikeSettings, false))
				{
					ed.ShowDialog();
				}
				m_formRunner.end();
			}
				else
			{
				// All screens answered and matched, so the schedule is accepted without a dialog.
				m_formRunner.end();
				m_valid = true;
			}
		}

        /// <summary>
        /// Exact, case-sensitive comparison of the typed name with the Task stored in each row's
        /// Tag.
        /// </summary>
        private bool scheduleExists()
        {
            foreach (ListViewItem checkIfExists in listViewAllSchedules.Items)
            {
                if (((Microsoft.Win32.TaskScheduler.Task)checkIfExists.Tag).Name == textBoxScheduleName.Text)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Locks or unlocks the editable controls and shows the save button only while the form is
        /// writable. The design text box is not toggled here, so the design path changes only
        /// through browsing or the design list; groupBoxDaily follows groupBoxDates because it sits
        /// inside it.
        /// </summary>
        private void MakeScheduleWriteble(bool write)
        {
            this.textBoxScheduleName.Enabled = write;
            this.textBoxScheduleDescription.Enabled = write;
            this.checkBoxEnabled.Enabled = write;
            this.checkBoxExpireEnabled.Enabled = write;
            this.checkBoxEveryMinutes.Enabled = write;
            this.comboBoxIPAddress.Enabled = write;
            this.groupBoxDates.Enabled = write;
            this.groupBoxWeekly.Enabled = write;
            this.groupBoxMonthly.Enabled = write;
            this.listViewDesignFiles.Enabled = write;
            this.buttonScheduleSave.Visible = write;
            this.btnBrowseDesign.Enabled = write;
        }

        /// <summary>
        /// Resets the fields to defaults and unchecks the picker items while keeping the items; the
        /// start and end pickers go to the current time.
        /// </summary>
        private void CleanScheduleGui()
        {
            this.textBoxScheduleName.Text = "";
            this.textBoxScheduleDescription.Text = "";
            this.textBoxDesignFile.Text = "";
            this.dateTimePickerScheduleStart.Value = System.DateTime.Now;
            this.dateTimePickerScheduleEnd.Value = System.DateTime.Now;
            this.checkBoxEnabled.Checked = false;
            this.checkBoxExpireEnabled.Checked = false;
            this.checkBoxEveryMinutes.Enabled = false;
            this.numericUpDownRecurDays.Text = "1";
            this.numericUpDownRepeatWeeks.Text = "1";
            this.checkBoxMonday.Checked = false;
            this.checkBoxTuesday.Checked = false;
            this.checkBoxWednesday.Checked = false;
            this.checkBoxThursday.Checked = false;
            this.checkBoxFriday.Checked = false;
            this.checkBoxSaturday.Checked = false;
            this.checkBoxSunday.Checked = false;
            CleanCombos();
            this.buttonScheduleSave.Visible = false;
        }

        /// <summary>
        /// Also empties the month and day items and both lists, which SchedulePanel_Load refills,
        /// so a reload does not duplicate entries.
        /// </summary>
        private void ClearScheduleGui()
        {
            CleanScheduleGui();
            comboMonths.Clear();
            comboDays.Clear();
            this.listViewAllSchedules.Items.Clear();
            this.listViewDesignFiles.Items.Clear();
        }

        /// <summary>
        /// Clears check marks only; the items stay, so later lookups by text still find them.
        /// </summary>
        private void CleanCombos()
        {
            for (int i = 0; i < comboMonths.CheckBoxItems.Count; i++)
            {
                comboMonths.CheckBoxItems[i].Checked = false;
            }
            for (int i = 0; i < comboDays.CheckBoxItems.Count; i++)
            {
                comboDays.CheckBoxItems[i].Checked = false;
            }

            foreach (PresentationControls.CheckBoxComboBoxItem cbipi in comboBoxIPAddress.CheckBoxItems)
            {
                cbipi.Checked = false;
            }

        }
        #endregion

        /// <summary>
        /// On right-click, a hit on a row selects it and enables the row actions, while empty space
        /// enables only New. This guarantees the selected row that Clone and Delete read.
        /// </summary>
        private void listViewReportSchedule_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                ListViewHitTestInfo info = listViewAllSchedules.HitTest(e.X, e.Y);
                if (info.Item != null)
                {
                    listViewAllSchedules.SelectedItems.Clear();
                    info.Item.Selected = true;
                    toolStripMenuScheduleNew.Enabled = false;
                    toolStripMenuScheduleModify.Enabled = true;
                    toolStripMenuScheduleDelete.Enabled = true;
                    toolStripMenuScheduleClone.Enabled = true;
                }
                else
                {
                    toolStripMenuScheduleNew.Enabled = true;
                    toolStripMenuScheduleModify.Enabled = false;
                    toolStripMenuScheduleDelete.Enabled = false;
                    toolStripMenuScheduleClone.Enabled = false;
                }

                contextMenuSchedules.Show(listViewAllSchedules, e.Location);
            }
        }

        /// <summary>
        /// Green when checked and red when not, matching the designer's initial red.
        /// </summary>
        private void checkBoxEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxEnabled.Checked)
            {
                checkBoxEnabled.ForeColor = System.Drawing.Color.Green;
            }
            else
            {
                checkBoxEnabled.ForeColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Each radio handler shows only its own recurrence box; One-time shows none.
        /// </summary>
        private void radioButtonOneTime_CheckedChanged(object sender, EventArgs e)
        {
            this.groupBoxDaily.Visible = false;
            this.groupBoxMonthly.Visible = false;
            this.groupBoxWeekly.Visible = false;
        }

        private void radioButtonDaily_CheckedChanged(object sender, EventArgs e)
        {
            this.groupBoxDaily.Visible = true;
            this.groupBoxMonthly.Visible = false;
            this.groupBoxWeekly.Visible = false;
        }

        private void radioButtonWeekly_CheckedChanged(object sender, EventArgs e)
        {
            this.groupBoxDaily.Visible = false;
            this.groupBoxMonthly.Visible = false;
            this.groupBoxWeekly.Visible = true;
        }

        private void radioButtonMonthly_CheckedChanged(object sender, EventArgs e)
        {
            this.groupBoxMonthly.Visible = true;
            this.groupBoxDaily.Visible = false;
            this.groupBoxWeekly.Visible = false;
        }

        /// <summary>
        /// The repeat-interval drop-down is usable only while its check box is on.
        /// </summary>
        private void checkBoxEveryMinutes_CheckedChanged(object sender, EventArgs e)
        {
            this.comboBoxRepeatEveryMinutes.Enabled = checkBoxEveryMinutes.Checked;
        }

        private void checkBoxExpireEnabled_CheckedChanged(object sender, EventArgs e)
        {
            this.dateTimePickerScheduleEnd.Enabled = checkBoxExpireEnabled.Checked;
        }

        /// <summary>
        /// Offers one file from the designs folder under the design filter; the chosen full path
        /// goes into the text box, whose TextChanged handler refreshes the preview and m_dsp.
        /// </summary>
        private void btnBrowseDesign_Click(object sender, EventArgs e)
        {
            using (PelroNoFileDialog cfd = new PelroNoFileDialog())
            {
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.Multiselect = false;
                fileDialog.InitialDirectory = CONST.FolderDesigns;
                fileDialog.AddExtension = true;
                fileDialog.AutoUpgradeEnabled = true;
                fileDialog.CheckFileExists = true;
                fileDialog.Filter = CONST.DroidFileFilter;
                fileDialog.DereferenceLinks = true;

                if (DialogResult.OK == fileDialog.ShowDialog(cfd, this))
                {
                    textBoxDesignFile.Text = fileDialog.FileName;
                }
            }
        }

        /// <summary>
        /// Previewing also overwrites m_dsp by ref, so the size and revision later compared with
        /// screens come from the last previewed design; a null image clears the preview.
        /// </summary>
        private void listViewDesignFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewDesignFiles.SelectedItems.Count > 0)
            {
                if (!string.IsNullOrEmpty(listViewDesignFiles.SelectedItems[0].Text))
                {
                    string xmlFile = Path.Combine(CONST.FolderDesigns, listViewDesignFiles.SelectedItems[0].Text);

                    Bitmap droidImage = ProcUtil.ImportFromXML(xmlFile, ref m_dsp);

                    if (droidImage != null)
                    {
                        pictureBoxPreview.BackgroundImage = droidImage;
                    }
                    else
                    { 
                        pictureBoxPreview.BackgroundImage = null;
                    }
                }
            }
        }

        /// <summary>
        /// Puts the selected file's path under the designs folder into the design box, which
        /// triggers the same preview update.
        /// </summary>
        private void listViewDesignFiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listViewDesignFiles.SelectedItems[0].Text != null)
            {
                textBoxDesignFile.Text = Path.Combine(CONST.FolderDesigns, listViewDesignFiles.SelectedItems[0].Text);
            }
        }

        /// <summary>
        /// Runs on every text change, including those from fillGuiFromItem and the reset, so
        /// selecting a schedule also reloads m_dsp from its design.
        /// </summary>
        private void textBoxDesignFile_TextChanged(object sender, EventArgs e)
        {
            string xmlFile = Path.Combine(CONST.FolderDesigns, textBoxDesignFile.Text);

            Bitmap droidImage = ProcUtil.ImportFromXML(xmlFile, ref m_dsp);

            if (droidImage != null)
            {
                pictureBoxPreview.BackgroundImage = droidImage;
            }
            else
            {
                pictureBoxPreview.BackgroundImage = null;
            }

        }

        /// <summary>
        /// Double-clicking a schedule row enters edit mode, as Edit in the menu does.
        /// </summary>
        private void listViewAllSchedules_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            MakeScheduleWriteble(true);
            IsNew = false;
        }

        /// <summary>
        /// Same reload as buttonRefresh_Click, without the wait cursor.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!(listViewAllSchedules.Items == null || listViewAllSchedules.Items.Count <= 0))
            {

                int index = -1;

                if (listViewAllSchedules.SelectedItems.Count > 0)
                {
                    index = listViewAllSchedules.SelectedItems[0].Index;

                }
                ClearScheduleGui();
                SchedulePanel_Load(null, null);

                if (index > 0)
                {
                    listViewAllSchedules.Items[index].Selected = true;
                }
            }

        }

        /// <summary>
        /// Shows the settings dialog modally; save reads UploaderPath from the same settings.
        /// </summary>
        private void buttonSettings_Click(object sender, EventArgs e)
        {
            using (var dlg = new FormSettings())
            {
                dlg.ShowDialog();
            }
        }

        public void OnSelectionChanged(DataGridViewRow row)
        {
        }

        private void pictureBoxPreview_Click(object sender, EventArgs e)
        { 
        }

        private void groupBoxDaily_Enter(object sender, EventArgs e)
        {

        }
    }
}

 #region Auto Generated Code From Here

namespace Scheduler
{
    partial class ControlScheduler
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // components holds the context menu, image lists and tool tip created in
            // InitializeComponent, so disposing it releases them before the base control disposes
            // its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlScheduler));
            PresentationControls.CheckBoxProperties checkBoxProperties1 = new PresentationControls.CheckBoxProperties();
            PresentationControls.CheckBoxProperties checkBoxProperties2 = new PresentationControls.CheckBoxProperties();
            PresentationControls.CheckBoxProperties checkBoxProperties3 = new PresentationControls.CheckBoxProperties();
            this.textBoxScheduleDescription = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.listViewAllSchedules = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuSchedules = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuScheduleNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuScheduleModify = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuScheduleClone = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuScheduleDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.dateTimePickerScheduleStart = new System.Windows.Forms.DateTimePicker();
            this.textBoxScheduleName = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.listViewDesignFiles = new System.Windows.Forms.ListView();
            this.columnHeaderDesignFile = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSize = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderRevision = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePickerScheduleEnd = new System.Windows.Forms.DateTimePicker();
            this.radioButtonOneTime = new System.Windows.Forms.RadioButton();
            this.radioButtonMonthly = new System.Windows.Forms.RadioButton();
            this.radioButtonWeekly = new System.Windows.Forms.RadioButton();
            this.radioButtonDaily = new System.Windows.Forms.RadioButton();
            this.checkBoxEnabled = new System.Windows.Forms.CheckBox();
            this.groupBoxDates = new System.Windows.Forms.GroupBox();
            this.groupBoxDaily = new System.Windows.Forms.GroupBox();
            this.numericUpDownRecurDays = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBoxRepeatEveryMinutes = new System.Windows.Forms.ComboBox();
            this.checkBoxEveryMinutes = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBoxExpireEnabled = new System.Windows.Forms.CheckBox();
            this.groupBoxWeekly = new System.Windows.Forms.GroupBox();
            this.checkBoxMonday = new System.Windows.Forms.CheckBox();
            this.checkBoxThursday = new System.Windows.Forms.CheckBox();
            this.checkBoxWednesday = new System.Windows.Forms.CheckBox();
            this.checkBoxFriday = new System.Windows.Forms.CheckBox();
            this.checkBoxSunday = new System.Windows.Forms.CheckBox();
            this.checkBoxTuesday = new System.Windows.Forms.CheckBox();
            this.checkBoxSaturday = new System.Windows.Forms.CheckBox();
            this.numericUpDownRepeatWeeks = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBoxMonthly = new System.Windows.Forms.GroupBox();
            this.comboDays = new PresentationControls.CheckBoxComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboMonths = new PresentationControls.CheckBoxComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxDesignFile = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxIPAddress = new PresentationControls.CheckBoxComboBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnBrowseDesign = new System.Windows.Forms.Button();
            this.buttonSettings = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.buttonScheduleSave = new System.Windows.Forms.Button();
            this.contextMenuSchedules.SuspendLayout();
            this.groupBoxDates.SuspendLayout();
            this.groupBoxDaily.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRecurDays)).BeginInit();
            this.groupBoxWeekly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRepeatWeeks)).BeginInit();
            this.groupBoxMonthly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxScheduleDescription
            // 
            this.textBoxScheduleDescription.BackColor = System.Drawing.Color.Ivory;
            this.textBoxScheduleDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxScheduleDescription.Enabled = false;
            this.textBoxScheduleDescription.ForeColor = System.Drawing.SystemColors.InfoText;
            this.textBoxScheduleDescription.Location = new System.Drawing.Point(494, 12);
            this.textBoxScheduleDescription.MaxLength = 259;
            this.textBoxScheduleDescription.Multiline = true;
            this.textBoxScheduleDescription.Name = "textBoxScheduleDescription";
            this.textBoxScheduleDescription.Size = new System.Drawing.Size(226, 20);
            this.textBoxScheduleDescription.TabIndex = 116;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label17.Location = new System.Drawing.Point(430, 15);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(60, 13);
            this.label17.TabIndex = 115;
            this.label17.Text = "Description";
            // 
            // listViewAllSchedules
            // 
            this.listViewAllSchedules.BackColor = System.Drawing.Color.Ivory;
            this.listViewAllSchedules.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewAllSchedules.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewAllSchedules.ContextMenuStrip = this.contextMenuSchedules;
            this.listViewAllSchedules.ForeColor = System.Drawing.SystemColors.WindowText;
            this.listViewAllSchedules.FullRowSelect = true;
            this.listViewAllSchedules.GridLines = true;
            this.listViewAllSchedules.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewAllSchedules.HideSelection = false;
            this.listViewAllSchedules.LargeImageList = this.imageList2;
            this.listViewAllSchedules.Location = new System.Drawing.Point(1, 12);
            this.listViewAllSchedules.MultiSelect = false;
            this.listViewAllSchedules.Name = "listViewAllSchedules";
            this.listViewAllSchedules.Size = new System.Drawing.Size(101, 377);
            this.listViewAllSchedules.SmallImageList = this.imageList2;
            this.listViewAllSchedules.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewAllSchedules.StateImageList = this.imageList;
            this.listViewAllSchedules.TabIndex = 102;
            this.toolTip.SetToolTip(this.listViewAllSchedules, "Use right button mouse to New/Edit/Remove schedules.");
            this.listViewAllSchedules.UseCompatibleStateImageBehavior = false;
            this.listViewAllSchedules.View = System.Windows.Forms.View.Details;
            this.listViewAllSchedules.SelectedIndexChanged += new System.EventHandler(this.listViewAllSchedules_SelectedIndexChanged);
            this.listViewAllSchedules.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewAllSchedules_MouseDoubleClick);
            this.listViewAllSchedules.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewReportSchedule_MouseUp);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "SCHEDULES";
            this.columnHeader1.Width = 102;
            // 
            // contextMenuSchedules
            // 
            this.contextMenuSchedules.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuSchedules.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuScheduleNew,
            this.toolStripMenuScheduleModify,
            this.toolStripMenuScheduleClone,
            this.toolStripMenuScheduleDelete,
            this.toolStripSeparator1});
            this.contextMenuSchedules.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.contextMenuSchedules.Name = "contextMenuGridConfig";
            this.contextMenuSchedules.Size = new System.Drawing.Size(112, 114);
            // 
            // toolStripMenuScheduleNew
            // 
            this.toolStripMenuScheduleNew.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuScheduleNew.Image")));
            this.toolStripMenuScheduleNew.Name = "toolStripMenuScheduleNew";
            this.toolStripMenuScheduleNew.Size = new System.Drawing.Size(111, 26);
            this.toolStripMenuScheduleNew.Text = "New ";
            this.toolStripMenuScheduleNew.Click += new System.EventHandler(this.toolStripMenuScheduleNew_Click);
            // 
            // toolStripMenuScheduleModify
            // 
            this.toolStripMenuScheduleModify.Image = global::Scheduler.Properties.Resources._20_hammers;
            this.toolStripMenuScheduleModify.Name = "toolStripMenuScheduleModify";
            this.toolStripMenuScheduleModify.Size = new System.Drawing.Size(111, 26);
            this.toolStripMenuScheduleModify.Text = "Edit";
            this.toolStripMenuScheduleModify.Click += new System.EventHandler(this.toolStripMenuScheduleModify_Click);
            // 
            // toolStripMenuScheduleClone
            // 
            this.toolStripMenuScheduleClone.Image = global::Scheduler.Properties.Resources._20link;
            this.toolStripMenuScheduleClone.Name = "toolStripMenuScheduleClone";
            this.toolStripMenuScheduleClone.Size = new System.Drawing.Size(111, 26);
            this.toolStripMenuScheduleClone.Text = "Clone";
            this.toolStripMenuScheduleClone.Click += new System.EventHandler(this.toolStripMenuScheduleClone_Click);
            // 
            // toolStripMenuScheduleDelete
            // 
            this.toolStripMenuScheduleDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuScheduleDelete.Image")));
            this.toolStripMenuScheduleDelete.Name = "toolStripMenuScheduleDelete";
            this.toolStripMenuScheduleDelete.Size = new System.Drawing.Size(111, 26);
            this.toolStripMenuScheduleDelete.Text = "Delete";
            this.toolStripMenuScheduleDelete.Click += new System.EventHandler(this.toolStripMenuScheduleDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(108, 6);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "16-calendar-and-clock.png");
            this.imageList2.Images.SetKeyName(1, "16-DesignA.png");
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "20-time.png");
            this.imageList.Images.SetKeyName(1, "20-Brush.png");
            this.imageList.Images.SetKeyName(2, "20-arrows.png");
            this.imageList.Images.SetKeyName(3, "20-free-38.png");
            this.imageList.Images.SetKeyName(4, "20-settings.png");
            this.imageList.Images.SetKeyName(5, "20save.png");
            // 
            // dateTimePickerScheduleStart
            // 
            this.dateTimePickerScheduleStart.CustomFormat = "ddd, MMM dd, yyyy hh:mm:ss tt";
            this.dateTimePickerScheduleStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerScheduleStart.Location = new System.Drawing.Point(179, 27);
            this.dateTimePickerScheduleStart.Name = "dateTimePickerScheduleStart";
            this.dateTimePickerScheduleStart.Size = new System.Drawing.Size(202, 20);
            this.dateTimePickerScheduleStart.TabIndex = 105;
            // 
            // textBoxScheduleName
            // 
            this.textBoxScheduleName.BackColor = System.Drawing.Color.Ivory;
            this.textBoxScheduleName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxScheduleName.Location = new System.Drawing.Point(198, 12);
            this.textBoxScheduleName.Multiline = true;
            this.textBoxScheduleName.Name = "textBoxScheduleName";
            this.textBoxScheduleName.Size = new System.Drawing.Size(161, 20);
            this.textBoxScheduleName.TabIndex = 104;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label21.Location = new System.Drawing.Point(111, 16);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(83, 13);
            this.label21.TabIndex = 103;
            this.label21.Text = "Schedule Name";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(102, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 119;
            this.label1.Text = "Start time";
            // 
            // listViewDesignFiles
            // 
            this.listViewDesignFiles.BackColor = System.Drawing.Color.Ivory;
            this.listViewDesignFiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewDesignFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderDesignFile,
            this.columnHeaderSize,
            this.columnHeaderRevision});
            this.listViewDesignFiles.ForeColor = System.Drawing.SystemColors.WindowText;
            this.listViewDesignFiles.FullRowSelect = true;
            this.listViewDesignFiles.GridLines = true;
            this.listViewDesignFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewDesignFiles.HideSelection = false;
            this.listViewDesignFiles.LargeImageList = this.imageList2;
            this.listViewDesignFiles.Location = new System.Drawing.Point(494, 45);
            this.listViewDesignFiles.MultiSelect = false;
            this.listViewDesignFiles.Name = "listViewDesignFiles";
            this.listViewDesignFiles.Size = new System.Drawing.Size(226, 195);
            this.listViewDesignFiles.SmallImageList = this.imageList2;
            this.listViewDesignFiles.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewDesignFiles.StateImageList = this.imageList;
            this.listViewDesignFiles.TabIndex = 121;
            this.listViewDesignFiles.UseCompatibleStateImageBehavior = false;
            this.listViewDesignFiles.View = System.Windows.Forms.View.Details;
            this.listViewDesignFiles.SelectedIndexChanged += new System.EventHandler(this.listViewDesignFiles_SelectedIndexChanged);
            this.listViewDesignFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewDesignFiles_MouseDoubleClick);
            // 
            // columnHeaderDesignFile
            // 
            this.columnHeaderDesignFile.Text = "Design File";
            this.columnHeaderDesignFile.Width = 108;
            // 
            // columnHeaderSize
            // 
            this.columnHeaderSize.Text = "Size";
            this.columnHeaderSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderSize.Width = 68;
            // 
            // columnHeaderRevision
            // 
            this.columnHeaderRevision.Text = "Rev";
            this.columnHeaderRevision.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderRevision.Width = 32;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.label2.Location = new System.Drawing.Point(102, 222);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 123;
            this.label2.Text = "Expire Time";
            // 
            // dateTimePickerScheduleEnd
            // 
            this.dateTimePickerScheduleEnd.CustomFormat = "ddd, MMM dd, yyyy hh:mm:ss tt";
            this.dateTimePickerScheduleEnd.Enabled = false;
            this.dateTimePickerScheduleEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerScheduleEnd.Location = new System.Drawing.Point(179, 218);
            this.dateTimePickerScheduleEnd.Name = "dateTimePickerScheduleEnd";
            this.dateTimePickerScheduleEnd.Size = new System.Drawing.Size(202, 20);
            this.dateTimePickerScheduleEnd.TabIndex = 122;
            // 
            // radioButtonOneTime
            // 
            this.radioButtonOneTime.AutoSize = true;
            this.radioButtonOneTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonOneTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.radioButtonOneTime.Location = new System.Drawing.Point(17, 29);
            this.radioButtonOneTime.Name = "radioButtonOneTime";
            this.radioButtonOneTime.Size = new System.Drawing.Size(67, 17);
            this.radioButtonOneTime.TabIndex = 125;
            this.radioButtonOneTime.Text = "OneTime";
            this.radioButtonOneTime.UseVisualStyleBackColor = true;
            this.radioButtonOneTime.CheckedChanged += new System.EventHandler(this.radioButtonOneTime_CheckedChanged);
            // 
            // radioButtonMonthly
            // 
            this.radioButtonMonthly.AutoSize = true;
            this.radioButtonMonthly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonMonthly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.radioButtonMonthly.Location = new System.Drawing.Point(17, 107);
            this.radioButtonMonthly.Name = "radioButtonMonthly";
            this.radioButtonMonthly.Size = new System.Drawing.Size(61, 17);
            this.radioButtonMonthly.TabIndex = 126;
            this.radioButtonMonthly.Text = "Monthly";
            this.radioButtonMonthly.UseVisualStyleBackColor = true;
            this.radioButtonMonthly.CheckedChanged += new System.EventHandler(this.radioButtonMonthly_CheckedChanged);
            // 
            // radioButtonWeekly
            // 
            this.radioButtonWeekly.AutoSize = true;
            this.radioButtonWeekly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonWeekly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.radioButtonWeekly.Location = new System.Drawing.Point(17, 81);
            this.radioButtonWeekly.Name = "radioButtonWeekly";
            this.radioButtonWeekly.Size = new System.Drawing.Size(60, 17);
            this.radioButtonWeekly.TabIndex = 127;
            this.radioButtonWeekly.Text = "Weekly";
            this.radioButtonWeekly.UseVisualStyleBackColor = true;
            this.radioButtonWeekly.CheckedChanged += new System.EventHandler(this.radioButtonWeekly_CheckedChanged);
            // 
            // radioButtonDaily
            // 
            this.radioButtonDaily.AutoSize = true;
            this.radioButtonDaily.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonDaily.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.radioButtonDaily.Location = new System.Drawing.Point(17, 55);
            this.radioButtonDaily.Name = "radioButtonDaily";
            this.radioButtonDaily.Size = new System.Drawing.Size(47, 17);
            this.radioButtonDaily.TabIndex = 128;
            this.radioButtonDaily.Text = "Daily";
            this.radioButtonDaily.UseVisualStyleBackColor = true;
            this.radioButtonDaily.CheckedChanged += new System.EventHandler(this.radioButtonDaily_CheckedChanged);
            // 
            // checkBoxEnabled
            // 
            this.checkBoxEnabled.AutoSize = true;
            this.checkBoxEnabled.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxEnabled.ForeColor = System.Drawing.Color.Red;
            this.checkBoxEnabled.Location = new System.Drawing.Point(366, 14);
            this.checkBoxEnabled.Name = "checkBoxEnabled";
            this.checkBoxEnabled.Size = new System.Drawing.Size(62, 17);
            this.checkBoxEnabled.TabIndex = 129;
            this.checkBoxEnabled.Text = "Enabled";
            this.toolTip.SetToolTip(this.checkBoxEnabled, "Unless enabled a schedule will be saved but not run.");
            this.checkBoxEnabled.UseVisualStyleBackColor = true;
            this.checkBoxEnabled.CheckedChanged += new System.EventHandler(this.checkBoxEnabled_CheckedChanged);
            // 
            // groupBoxDates
            // 
            this.groupBoxDates.Controls.Add(this.groupBoxDaily);
            this.groupBoxDates.Controls.Add(this.comboBoxRepeatEveryMinutes);
            this.groupBoxDates.Controls.Add(this.checkBoxEveryMinutes);
            this.groupBoxDates.Controls.Add(this.label6);
            this.groupBoxDates.Controls.Add(this.checkBoxExpireEnabled);
            this.groupBoxDates.Controls.Add(this.dateTimePickerScheduleEnd);
            this.groupBoxDates.Controls.Add(this.label2);
            this.groupBoxDates.Controls.Add(this.radioButtonDaily);
            this.groupBoxDates.Controls.Add(this.radioButtonOneTime);
            this.groupBoxDates.Controls.Add(this.radioButtonMonthly);
            this.groupBoxDates.Controls.Add(this.radioButtonWeekly);
            this.groupBoxDates.Controls.Add(this.dateTimePickerScheduleStart);
            this.groupBoxDates.Controls.Add(this.label1);
            this.groupBoxDates.Enabled = false;
            this.groupBoxDates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBoxDates.Location = new System.Drawing.Point(104, 106);
            this.groupBoxDates.Name = "groupBoxDates";
            this.groupBoxDates.Size = new System.Drawing.Size(388, 246);
            this.groupBoxDates.TabIndex = 130;
            this.groupBoxDates.TabStop = false;
            this.groupBoxDates.Text = " Settings";
            // 
            // groupBoxDaily
            // 
            this.groupBoxDaily.Controls.Add(this.numericUpDownRecurDays);
            this.groupBoxDaily.Controls.Add(this.label9);
            this.groupBoxDaily.Controls.Add(this.label10);
            this.groupBoxDaily.Location = new System.Drawing.Point(86, 51);
            this.groupBoxDaily.Name = "groupBoxDaily";
            this.groupBoxDaily.Size = new System.Drawing.Size(303, 119);
            this.groupBoxDaily.TabIndex = 153;
            this.groupBoxDaily.TabStop = false;
            this.groupBoxDaily.Enter += new System.EventHandler(this.groupBoxDaily_Enter);
            // 
            // numericUpDownRecurDays
            // 
            this.numericUpDownRecurDays.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDownRecurDays.Location = new System.Drawing.Point(88, 24);
            this.numericUpDownRecurDays.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.numericUpDownRecurDays.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownRecurDays.Name = "numericUpDownRecurDays";
            this.numericUpDownRecurDays.Size = new System.Drawing.Size(68, 20);
            this.numericUpDownRecurDays.TabIndex = 145;
            this.numericUpDownRecurDays.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(157, 28);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 13);
            this.label9.TabIndex = 144;
            this.label9.Text = "days";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(14, 28);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 13);
            this.label10.TabIndex = 143;
            this.label10.Text = "Recur every";
            // 
            // comboBoxRepeatEveryMinutes
            // 
            this.comboBoxRepeatEveryMinutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRepeatEveryMinutes.Enabled = false;
            this.comboBoxRepeatEveryMinutes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxRepeatEveryMinutes.FormattingEnabled = true;
            this.comboBoxRepeatEveryMinutes.Items.AddRange(new object[] {
            "5 minutes",
            "10 minutes",
            "15 minutes",
            "30 minutes",
            "60 minutes"});
            this.comboBoxRepeatEveryMinutes.Location = new System.Drawing.Point(179, 185);
            this.comboBoxRepeatEveryMinutes.Name = "comboBoxRepeatEveryMinutes";
            this.comboBoxRepeatEveryMinutes.Size = new System.Drawing.Size(79, 21);
            this.comboBoxRepeatEveryMinutes.TabIndex = 137;
            // 
            // checkBoxEveryMinutes
            // 
            this.checkBoxEveryMinutes.AutoSize = true;
            this.checkBoxEveryMinutes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxEveryMinutes.Location = new System.Drawing.Point(85, 188);
            this.checkBoxEveryMinutes.Name = "checkBoxEveryMinutes";
            this.checkBoxEveryMinutes.Size = new System.Drawing.Size(12, 11);
            this.checkBoxEveryMinutes.TabIndex = 135;
            this.checkBoxEveryMinutes.UseVisualStyleBackColor = true;
            this.checkBoxEveryMinutes.CheckedChanged += new System.EventHandler(this.checkBoxEveryMinutes_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label6.Location = new System.Drawing.Point(102, 189);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 13);
            this.label6.TabIndex = 134;
            this.label6.Text = "Repeat every";
            // 
            // checkBoxExpireEnabled
            // 
            this.checkBoxExpireEnabled.AutoSize = true;
            this.checkBoxExpireEnabled.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxExpireEnabled.Location = new System.Drawing.Point(85, 221);
            this.checkBoxExpireEnabled.Name = "checkBoxExpireEnabled";
            this.checkBoxExpireEnabled.Size = new System.Drawing.Size(12, 11);
            this.checkBoxExpireEnabled.TabIndex = 132;
            this.checkBoxExpireEnabled.UseVisualStyleBackColor = true;
            this.checkBoxExpireEnabled.CheckedChanged += new System.EventHandler(this.checkBoxExpireEnabled_CheckedChanged);
            // 
            // groupBoxWeekly
            // 
            this.groupBoxWeekly.Controls.Add(this.checkBoxMonday);
            this.groupBoxWeekly.Controls.Add(this.checkBoxThursday);
            this.groupBoxWeekly.Controls.Add(this.checkBoxWednesday);
            this.groupBoxWeekly.Controls.Add(this.checkBoxFriday);
            this.groupBoxWeekly.Controls.Add(this.checkBoxSunday);
            this.groupBoxWeekly.Controls.Add(this.checkBoxTuesday);
            this.groupBoxWeekly.Controls.Add(this.checkBoxSaturday);
            this.groupBoxWeekly.Controls.Add(this.numericUpDownRepeatWeeks);
            this.groupBoxWeekly.Controls.Add(this.label5);
            this.groupBoxWeekly.Controls.Add(this.label4);
            this.groupBoxWeekly.Location = new System.Drawing.Point(898, 16);
            this.groupBoxWeekly.Name = "groupBoxWeekly";
            this.groupBoxWeekly.Size = new System.Drawing.Size(303, 119);
            this.groupBoxWeekly.TabIndex = 134;
            this.groupBoxWeekly.TabStop = false;
            // 
            // checkBoxMonday
            // 
            this.checkBoxMonday.AutoSize = true;
            this.checkBoxMonday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxMonday.ForeColor = System.Drawing.Color.Blue;
            this.checkBoxMonday.Location = new System.Drawing.Point(81, 59);
            this.checkBoxMonday.Name = "checkBoxMonday";
            this.checkBoxMonday.Size = new System.Drawing.Size(61, 17);
            this.checkBoxMonday.TabIndex = 152;
            this.checkBoxMonday.Text = "Monday";
            this.checkBoxMonday.UseVisualStyleBackColor = true;
            // 
            // checkBoxThursday
            // 
            this.checkBoxThursday.AutoSize = true;
            this.checkBoxThursday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxThursday.ForeColor = System.Drawing.Color.Blue;
            this.checkBoxThursday.Location = new System.Drawing.Point(10, 88);
            this.checkBoxThursday.Name = "checkBoxThursday";
            this.checkBoxThursday.Size = new System.Drawing.Size(67, 17);
            this.checkBoxThursday.TabIndex = 151;
            this.checkBoxThursday.Text = "Thursday";
            this.checkBoxThursday.UseVisualStyleBackColor = true;
            // 
            // checkBoxWednesday
            // 
            this.checkBoxWednesday.AutoSize = true;
            this.checkBoxWednesday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxWednesday.ForeColor = System.Drawing.Color.Blue;
            this.checkBoxWednesday.Location = new System.Drawing.Point(218, 59);
            this.checkBoxWednesday.Name = "checkBoxWednesday";
            this.checkBoxWednesday.Size = new System.Drawing.Size(80, 17);
            this.checkBoxWednesday.TabIndex = 150;
            this.checkBoxWednesday.Text = "Wednesday";
            this.checkBoxWednesday.UseVisualStyleBackColor = true;
            // 
            // checkBoxFriday
            // 
            this.checkBoxFriday.AutoSize = true;
            this.checkBoxFriday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxFriday.ForeColor = System.Drawing.Color.Blue;
            this.checkBoxFriday.Location = new System.Drawing.Point(81, 88);
            this.checkBoxFriday.Name = "checkBoxFriday";
            this.checkBoxFriday.Size = new System.Drawing.Size(51, 17);
            this.checkBoxFriday.TabIndex = 149;
            this.checkBoxFriday.Text = "Friday";
            this.checkBoxFriday.UseVisualStyleBackColor = true;
            // 
            // checkBoxSunday
            // 
            this.checkBoxSunday.AutoSize = true;
            this.checkBoxSunday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxSunday.ForeColor = System.Drawing.Color.Blue;
            this.checkBoxSunday.Location = new System.Drawing.Point(10, 59);
            this.checkBoxSunday.Name = "checkBoxSunday";
            this.checkBoxSunday.Size = new System.Drawing.Size(59, 17);
            this.checkBoxSunday.TabIndex = 148;
            this.checkBoxSunday.Text = "Sunday";
            this.checkBoxSunday.UseVisualStyleBackColor = true;
            // 
            // checkBoxTuesday
            // 
            this.checkBoxTuesday.AutoSize = true;
            this.checkBoxTuesday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxTuesday.ForeColor = System.Drawing.Color.Blue;
            this.checkBoxTuesday.Location = new System.Drawing.Point(146, 59);
            this.checkBoxTuesday.Name = "checkBoxTuesday";
            this.checkBoxTuesday.Size = new System.Drawing.Size(64, 17);
            this.checkBoxTuesday.TabIndex = 147;
            this.checkBoxTuesday.Text = "Tuesday";
            this.checkBoxTuesday.UseVisualStyleBackColor = true;
            // 
            // checkBoxSaturday
            // 
            this.checkBoxSaturday.AutoSize = true;
            this.checkBoxSaturday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxSaturday.ForeColor = System.Drawing.Color.Blue;
            this.checkBoxSaturday.Location = new System.Drawing.Point(146, 88);
            this.checkBoxSaturday.Name = "checkBoxSaturday";
            this.checkBoxSaturday.Size = new System.Drawing.Size(65, 17);
            this.checkBoxSaturday.TabIndex = 146;
            this.checkBoxSaturday.Text = "Saturday";
            this.checkBoxSaturday.UseVisualStyleBackColor = true;
            // 
            // numericUpDownRepeatWeeks
            // 
            this.numericUpDownRepeatWeeks.BackColor = System.Drawing.Color.Ivory;
            this.numericUpDownRepeatWeeks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDownRepeatWeeks.Location = new System.Drawing.Point(88, 24);
            this.numericUpDownRepeatWeeks.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.numericUpDownRepeatWeeks.Name = "numericUpDownRepeatWeeks";
            this.numericUpDownRepeatWeeks.Size = new System.Drawing.Size(68, 20);
            this.numericUpDownRepeatWeeks.TabIndex = 145;
            this.numericUpDownRepeatWeeks.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(157, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 13);
            this.label5.TabIndex = 144;
            this.label5.Text = "weeks on";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 143;
            this.label4.Text = "Recur every";
            // 
            // groupBoxMonthly
            // 
            this.groupBoxMonthly.Controls.Add(this.comboDays);
            this.groupBoxMonthly.Controls.Add(this.label7);
            this.groupBoxMonthly.Controls.Add(this.comboMonths);
            this.groupBoxMonthly.Controls.Add(this.label8);
            this.groupBoxMonthly.Location = new System.Drawing.Point(898, 234);
            this.groupBoxMonthly.Name = "groupBoxMonthly";
            this.groupBoxMonthly.Size = new System.Drawing.Size(303, 119);
            this.groupBoxMonthly.TabIndex = 153;
            this.groupBoxMonthly.TabStop = false;
            // 
            // comboDays
            // 
            this.comboDays.BackColor = System.Drawing.Color.Ivory;
            checkBoxProperties1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboDays.CheckBoxProperties = checkBoxProperties1;
            this.comboDays.DisplayMemberSingleItem = "";
            this.comboDays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDays.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboDays.FormattingEnabled = true;
            this.comboDays.Location = new System.Drawing.Point(94, 77);
            this.comboDays.MaxLength = 220;
            this.comboDays.Name = "comboDays";
            this.comboDays.Size = new System.Drawing.Size(151, 21);
            this.comboDays.TabIndex = 156;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(17, 85);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(64, 13);
            this.label7.TabIndex = 155;
            this.label7.Text = "Select Days";
            // 
            // comboMonths
            // 
            this.comboMonths.BackColor = System.Drawing.Color.Ivory;
            checkBoxProperties2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboMonths.CheckBoxProperties = checkBoxProperties2;
            this.comboMonths.DisplayMemberSingleItem = "";
            this.comboMonths.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMonths.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboMonths.FormattingEnabled = true;
            this.comboMonths.Items.AddRange(new object[] {
            ""});
            this.comboMonths.Location = new System.Drawing.Point(94, 34);
            this.comboMonths.Name = "comboMonths";
            this.comboMonths.Size = new System.Drawing.Size(151, 21);
            this.comboMonths.TabIndex = 154;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(17, 37);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(75, 13);
            this.label8.TabIndex = 143;
            this.label8.Text = "Select Months";
            // 
            // textBoxDesignFile
            // 
            this.textBoxDesignFile.AllowDrop = true;
            this.textBoxDesignFile.BackColor = System.Drawing.Color.Ivory;
            this.textBoxDesignFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDesignFile.Enabled = false;
            this.textBoxDesignFile.Location = new System.Drawing.Point(198, 76);
            this.textBoxDesignFile.Multiline = true;
            this.textBoxDesignFile.Name = "textBoxDesignFile";
            this.textBoxDesignFile.Size = new System.Drawing.Size(256, 20);
            this.textBoxDesignFile.TabIndex = 155;
            this.toolTip.SetToolTip(this.textBoxDesignFile, "Design file associated with this schedule.");
            this.textBoxDesignFile.TextChanged += new System.EventHandler(this.textBoxDesignFile_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label11.Location = new System.Drawing.Point(111, 80);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 13);
            this.label11.TabIndex = 154;
            this.label11.Text = "Design File";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(111, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 160;
            this.label3.Text = "Screen IP";
            // 
            // comboBoxIPAddress
            // 
            this.comboBoxIPAddress.BackColor = System.Drawing.Color.Ivory;
            checkBoxProperties3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboBoxIPAddress.CheckBoxProperties = checkBoxProperties3;
            this.comboBoxIPAddress.DisplayMemberSingleItem = "";
            this.comboBoxIPAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIPAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxIPAddress.FormattingEnabled = true;
            this.comboBoxIPAddress.Items.AddRange(new object[] {
            ""});
            this.comboBoxIPAddress.Location = new System.Drawing.Point(198, 44);
            this.comboBoxIPAddress.Name = "comboBoxIPAddress";
            this.comboBoxIPAddress.Size = new System.Drawing.Size(256, 21);
            this.comboBoxIPAddress.TabIndex = 168;
            this.toolTip.SetToolTip(this.comboBoxIPAddress, "Select from the list of display, the targets of the schedule.");
            // 
            // btnBrowseDesign
            // 
            this.btnBrowseDesign.BackColor = System.Drawing.Color.Azure;
            this.btnBrowseDesign.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBrowseDesign.FlatAppearance.BorderColor = System.Drawing.SystemColors.GrayText;
            this.btnBrowseDesign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseDesign.ImageKey = "20-Brush.png";
            this.btnBrowseDesign.ImageList = this.imageList;
            this.btnBrowseDesign.Location = new System.Drawing.Point(460, 75);
            this.btnBrowseDesign.Name = "btnBrowseDesign";
            this.btnBrowseDesign.Size = new System.Drawing.Size(29, 23);
            this.btnBrowseDesign.TabIndex = 156;
            this.toolTip.SetToolTip(this.btnBrowseDesign, "Browse for a design file, or select from the list.");
            this.btnBrowseDesign.UseVisualStyleBackColor = false;
            this.btnBrowseDesign.Click += new System.EventHandler(this.btnBrowseDesign_Click);
            // 
            // buttonSettings
            // 
            this.buttonSettings.BackColor = System.Drawing.Color.Azure;
            this.buttonSettings.FlatAppearance.BorderColor = System.Drawing.SystemColors.GrayText;
            this.buttonSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSettings.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonSettings.ImageKey = "20-settings.png";
            this.buttonSettings.ImageList = this.imageList;
            this.buttonSettings.Location = new System.Drawing.Point(385, 361);
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.Size = new System.Drawing.Size(104, 28);
            this.buttonSettings.TabIndex = 169;
            this.buttonSettings.Text = "Settings";
            this.buttonSettings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSettings.UseVisualStyleBackColor = false;
            this.buttonSettings.Click += new System.EventHandler(this.buttonSettings_Click);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.BackColor = System.Drawing.Color.Azure;
            this.buttonRefresh.FlatAppearance.BorderColor = System.Drawing.SystemColors.GrayText;
            this.buttonRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRefresh.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonRefresh.ImageKey = "20-free-38.png";
            this.buttonRefresh.ImageList = this.imageList;
            this.buttonRefresh.Location = new System.Drawing.Point(243, 361);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(104, 28);
            this.buttonRefresh.TabIndex = 167;
            this.buttonRefresh.Text = "Reload All";
            this.buttonRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonRefresh.UseVisualStyleBackColor = false;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // pictureBoxPreview
            // 
            this.pictureBoxPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxPreview.Location = new System.Drawing.Point(494, 246);
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.Size = new System.Drawing.Size(226, 143);
            this.pictureBoxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPreview.TabIndex = 157;
            this.pictureBoxPreview.TabStop = false;
            this.pictureBoxPreview.Click += new System.EventHandler(this.pictureBoxPreview_Click);
            // 
            // buttonScheduleSave
            // 
            this.buttonScheduleSave.BackColor = System.Drawing.Color.Azure;
            this.buttonScheduleSave.FlatAppearance.BorderColor = System.Drawing.SystemColors.GrayText;
            this.buttonScheduleSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonScheduleSave.ForeColor = System.Drawing.Color.DarkGreen;
            this.buttonScheduleSave.ImageKey = "20save.png";
            this.buttonScheduleSave.ImageList = this.imageList;
            this.buttonScheduleSave.Location = new System.Drawing.Point(105, 361);
            this.buttonScheduleSave.Name = "buttonScheduleSave";
            this.buttonScheduleSave.Size = new System.Drawing.Size(104, 28);
            this.buttonScheduleSave.TabIndex = 113;
            this.buttonScheduleSave.Text = "  Save ";
            this.buttonScheduleSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonScheduleSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonScheduleSave.UseVisualStyleBackColor = false;
            this.buttonScheduleSave.Visible = false;
            this.buttonScheduleSave.Click += new System.EventHandler(this.buttonScheduleSave_Click);
            // 
            // ControlScheduler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonSettings);
            this.Controls.Add(this.comboBoxIPAddress);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.pictureBoxPreview);
            this.Controls.Add(this.btnBrowseDesign);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxDesignFile);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.groupBoxMonthly);
            this.Controls.Add(this.groupBoxWeekly);
            this.Controls.Add(this.groupBoxDates);
            this.Controls.Add(this.checkBoxEnabled);
            this.Controls.Add(this.listViewAllSchedules);
            this.Controls.Add(this.listViewDesignFiles);
            this.Controls.Add(this.textBoxScheduleDescription);
            this.Controls.Add(this.buttonScheduleSave);
            this.Controls.Add(this.textBoxScheduleName);
            this.Controls.Add(this.label21);
            this.Name = "ControlScheduler";
            this.Size = new System.Drawing.Size(740, 417);
            this.Load += new System.EventHandler(this.SchedulePanel_Load);
            this.contextMenuSchedules.ResumeLayout(false);
            this.groupBoxDates.ResumeLayout(false);
            this.groupBoxDates.PerformLayout();
            this.groupBoxDaily.ResumeLayout(false);
            this.groupBoxDaily.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRecurDays)).EndInit();
            this.groupBoxWeekly.ResumeLayout(false);
            this.groupBoxWeekly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRepeatWeeks)).EndInit();
            this.groupBoxMonthly.ResumeLayout(false);
            this.groupBoxMonthly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

#endregion
