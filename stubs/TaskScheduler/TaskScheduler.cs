// Stand-in for the Windows Task Scheduler as the .NET wrapper Microsoft.Win32.TaskScheduler shows it (the
// package talks to Windows over COM only): the members the Scheduler calls. Each folder is a directory under
// the user's local application data ("TaskScheduler"), each registered task a file in it holding its
// definition (description, enabled, priority, triggers, actions) and the account it runs as, in XML as
// Windows keeps tasks; so tasks survive a restart and are listed again. Nothing here runs a task.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Microsoft.Win32.TaskScheduler
{
    /// <summary>
    /// Folders are directories and each registered task is one XML file holding its definition plus
    /// a Principal element. TaskDefinition.ToXml and FromXml turn a definition into and back from
    /// that file, with Trigger.ToXml and FromXml writing and reading each trigger's element and
    /// dispatching on its element name to the subclass's Schedule and ReadSchedule. GetTasks
    /// re-reads the files on every enumeration, ordered by file name.
    /// </summary>
    public enum TaskTriggerType { Time = 1, Daily = 2, Weekly = 3, Monthly = 4 }

    [Flags]
    public enum DaysOfTheWeek : short { Sunday = 1, Monday = 2, Tuesday = 4, Wednesday = 8, Thursday = 16, Friday = 32, Saturday = 64, AllDays = 127 }

    [Flags]
    public enum MonthsOfTheYear : short
    {
        January = 1, February = 2, March = 4, April = 8, May = 16, June = 32, July = 64, August = 128,
        September = 256, October = 512, November = 1024, December = 2048, AllMonths = 4095
    }

    public enum TaskCreation { Create = 2, Update = 4, CreateOrUpdate = 6 }

    public enum TaskLogonType { None, Password, S4U, InteractiveToken, Group, ServiceAccount, InteractiveTokenOrPassword }

    public class TaskService
    {
        private readonly TaskFolder m_root;

        public TaskService()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TaskScheduler");
            Directory.CreateDirectory(path);
            m_root = new TaskFolder(path);
        }

        public TaskFolder RootFolder { get { return m_root; } }

        /// <summary>The folder at path ("\A\B" or "A"); throws when it does not exist, as the Task Scheduler does.</summary>
        public TaskFolder GetFolder(string folderName)
        {
            TaskFolder folder = new TaskFolder(Path.Combine(m_root.Directory, TaskFolder.Relative(folderName)));
            if (!System.IO.Directory.Exists(folder.Directory))
                throw new DirectoryNotFoundException("The folder '" + folderName + "' does not exist.");
            return folder;
        }

        public TaskDefinition NewTask()
        {
            return new TaskDefinition();
        }
    }

    public class TaskFolder
    {
        internal readonly string Directory;

        internal TaskFolder(string directory)
        {
            Directory = directory;
        }

        internal static string Relative(string path)
        {
            return Path.Combine((path ?? "").Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries));
        }

        public TaskFolder CreateFolder(string subFolderName)
        {
            string path = Path.Combine(Directory, Relative(subFolderName));
            System.IO.Directory.CreateDirectory(path);
            return new TaskFolder(path);
        }

        /// <summary>The registered tasks of this folder, read from their files each time they are enumerated.</summary>
        public TaskCollection GetTasks()
        {
            return new TaskCollection(this);
        }

        /// <summary>
        /// The password argument is neither checked nor stored here, and userId is written as given
        /// without resolving the account, whereas Windows validates the account and, for a password
        /// logon, the password before it registers the task.
        /// </summary>
        public Task RegisterTaskDefinition(string path, TaskDefinition definition, TaskCreation createType, string userId, string password, TaskLogonType logonType)
        {
            string file = Path.Combine(Directory, path);
            if (File.Exists(file) && (createType & TaskCreation.Update) == 0)
                throw new IOException("The task '" + path + "' already exists.");
            if (!File.Exists(file) && (createType & TaskCreation.Create) == 0)
                throw new FileNotFoundException("The task '" + path + "' does not exist.");
            XElement task = definition.ToXml();
            task.AddFirst(new XElement("Principal", new XElement("UserId", userId), new XElement("LogonType", logonType)));
            task.Save(file);
            return new Task(file);
        }

        public void DeleteTask(string name)
        {
            string file = Path.Combine(Directory, name);
            if (!File.Exists(file))
                throw new FileNotFoundException("The task '" + name + "' does not exist.");
            File.Delete(file);
        }
    }

    public class TaskCollection : IEnumerable<Task>
    {
        private readonly TaskFolder m_folder;

        internal TaskCollection(TaskFolder folder)
        {
            m_folder = folder;
        }

        public IEnumerator<Task> GetEnumerator()
        {
            return System.IO.Directory.GetFiles(m_folder.Directory).OrderBy(f => f, StringComparer.Ordinal).Select(f => new Task(f)).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Task
    {
        public string Name { get; private set; }
        public TaskDefinition Definition { get; private set; }

        internal Task(string file)
        {
            Name = Path.GetFileName(file);
            Definition = TaskDefinition.FromXml(XElement.Load(file));
        }
    }

    public class TaskDefinition
    {
        public RegistrationInfo RegistrationInfo { get; } = new RegistrationInfo();
        public TaskSettings Settings { get; } = new TaskSettings();
        public TriggerCollection Triggers { get; } = new TriggerCollection();
        public ActionCollection Actions { get; } = new ActionCollection();

        internal XElement ToXml()
        {
            return new XElement("Task",
                new XElement("RegistrationInfo", new XElement("Description", RegistrationInfo.Description)),
                new XElement("Settings", new XElement("Enabled", Settings.Enabled), new XElement("Priority", Settings.Priority)),
                new XElement("Triggers", Triggers.Select(t => t.ToXml())),
                new XElement("Actions", Actions.OfType<ExecAction>().Select(a => new XElement("Exec",
                    new XElement("Command", a.Path), new XElement("Arguments", a.Arguments), new XElement("WorkingDirectory", a.WorkingDirectory)))));
        }

        internal static TaskDefinition FromXml(XElement task)
        {
            TaskDefinition td = new TaskDefinition();
            td.RegistrationInfo.Description = (string)task.Element("RegistrationInfo").Element("Description");
            td.Settings.Enabled = (bool)task.Element("Settings").Element("Enabled");
            td.Settings.Priority = (ProcessPriorityClass)Enum.Parse(typeof(ProcessPriorityClass), (string)task.Element("Settings").Element("Priority"));
            foreach (XElement trigger in task.Element("Triggers").Elements())
                td.Triggers.Add(Trigger.FromXml(trigger));
            foreach (XElement exec in task.Element("Actions").Elements("Exec"))
                td.Actions.Add(new ExecAction((string)exec.Element("Command"), (string)exec.Element("Arguments"), (string)exec.Element("WorkingDirectory")));
            return td;
        }
    }

    public class RegistrationInfo
    {
        public string Description { get; set; }
    }

    public class TaskSettings
    {
        public bool Enabled { get; set; } = true;
        public ProcessPriorityClass Priority { get; set; } = ProcessPriorityClass.Normal;
    }

    public class RepetitionPattern
    {
        public TimeSpan Interval { get; set; } = TimeSpan.Zero;
    }

    public abstract class Trigger
    {
        private const string DateFormat = "yyyy-MM-ddTHH:mm:ss";

        public DateTime StartBoundary { get; set; } = DateTime.MinValue;
        public DateTime EndBoundary { get; set; } = DateTime.MaxValue;
        public RepetitionPattern Repetition { get; } = new RepetitionPattern();
        public abstract TaskTriggerType TriggerType { get; }

        // what each kind of trigger adds to the start, end and repetition: read from and written to its element
        protected abstract IEnumerable<XElement> Schedule();
        protected abstract void ReadSchedule(XElement trigger);

        internal XElement ToXml()
        {
            XElement trigger = new XElement(TriggerType + "Trigger", new XElement("StartBoundary", StartBoundary.ToString(DateFormat, CultureInfo.InvariantCulture)));
            if (EndBoundary != DateTime.MaxValue)
                trigger.Add(new XElement("EndBoundary", EndBoundary.ToString(DateFormat, CultureInfo.InvariantCulture)));
            if (Repetition.Interval != TimeSpan.Zero)
                trigger.Add(new XElement("Repetition", new XElement("Interval", XmlConvert.ToString(Repetition.Interval))));
            trigger.Add(Schedule());
            return trigger;
        }

        internal static Trigger FromXml(XElement element)
        {
            Trigger trigger;
            switch (element.Name.LocalName)
            {
                case "TimeTrigger": trigger = new TimeTrigger(); break;
                case "DailyTrigger": trigger = new DailyTrigger(); break;
                case "WeeklyTrigger": trigger = new WeeklyTrigger(); break;
                case "MonthlyTrigger": trigger = new MonthlyTrigger(); break;
                default: throw new NotSupportedException(element.Name.LocalName);
            }
            trigger.StartBoundary = DateTime.ParseExact((string)element.Element("StartBoundary"), DateFormat, CultureInfo.InvariantCulture);
            if (element.Element("EndBoundary") != null)
                trigger.EndBoundary = DateTime.ParseExact((string)element.Element("EndBoundary"), DateFormat, CultureInfo.InvariantCulture);
            XElement interval = element.Element("Repetition")?.Element("Interval");
            if (interval != null)
                trigger.Repetition.Interval = XmlConvert.ToTimeSpan(interval.Value);
            trigger.ReadSchedule(element);
            return trigger;
        }
    }

    public class TimeTrigger : Trigger
    {
        public TimeTrigger()
        {
        }

        public TimeTrigger(DateTime startBoundary)
        {
            StartBoundary = startBoundary;
        }

        public override TaskTriggerType TriggerType { get { return TaskTriggerType.Time; } }
        protected override IEnumerable<XElement> Schedule() { return new XElement[0]; }
        protected override void ReadSchedule(XElement trigger) { }
    }

    public class DailyTrigger : Trigger
    {
        public DailyTrigger(short daysInterval = 1)
        {
            DaysInterval = daysInterval;
        }

        public short DaysInterval { get; set; }

        public override TaskTriggerType TriggerType { get { return TaskTriggerType.Daily; } }
        protected override IEnumerable<XElement> Schedule() { yield return new XElement("DaysInterval", DaysInterval); }
        protected override void ReadSchedule(XElement trigger) { DaysInterval = (short)(int)trigger.Element("DaysInterval"); }
    }

    public class WeeklyTrigger : Trigger
    {
        public WeeklyTrigger(DaysOfTheWeek daysOfWeek = DaysOfTheWeek.Sunday, short weeksInterval = 1)
        {
            DaysOfWeek = daysOfWeek;
            WeeksInterval = weeksInterval;
        }

        public DaysOfTheWeek DaysOfWeek { get; set; }
        public short WeeksInterval { get; set; }

        public override TaskTriggerType TriggerType { get { return TaskTriggerType.Weekly; } }

        protected override IEnumerable<XElement> Schedule()
        {
            yield return new XElement("DaysOfWeek", DaysOfWeek);
            yield return new XElement("WeeksInterval", WeeksInterval);
        }

        protected override void ReadSchedule(XElement trigger)
        {
            DaysOfWeek = (DaysOfTheWeek)Enum.Parse(typeof(DaysOfTheWeek), (string)trigger.Element("DaysOfWeek"));
            WeeksInterval = (short)(int)trigger.Element("WeeksInterval");
        }
    }

    public class MonthlyTrigger : Trigger
    {
        public MonthlyTrigger(int dayOfMonth = 1, MonthsOfTheYear monthsOfYear = MonthsOfTheYear.AllMonths)
        {
            DaysOfMonth = new[] { dayOfMonth };
            MonthsOfYear = monthsOfYear;
        }

        public int[] DaysOfMonth { get; set; }
        public MonthsOfTheYear MonthsOfYear { get; set; }

        public override TaskTriggerType TriggerType { get { return TaskTriggerType.Monthly; } }

        protected override IEnumerable<XElement> Schedule()
        {
            yield return new XElement("DaysOfMonth", DaysOfMonth.Select(d => new XElement("Day", d)));
            yield return new XElement("MonthsOfYear", MonthsOfYear);
        }

        protected override void ReadSchedule(XElement trigger)
        {
            DaysOfMonth = trigger.Element("DaysOfMonth").Elements("Day").Select(d => (int)d).ToArray();
            MonthsOfYear = (MonthsOfTheYear)Enum.Parse(typeof(MonthsOfTheYear), (string)trigger.Element("MonthsOfYear"));
        }
    }

    public class TriggerCollection : List<Trigger>
    {
    }

    public abstract class Action
    {
    }

    public class ExecAction : Action
    {
        public ExecAction(string path, string arguments, string workingDirectory)
        {
            Path = path;
            Arguments = arguments;
            WorkingDirectory = workingDirectory;
        }

        public string Path { get; set; }
        public string Arguments { get; set; }
        public string WorkingDirectory { get; set; }
    }

    public class ActionCollection : List<Action>
    {
    }
}
