using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("braneRix Watch Dog")]
[assembly: AssemblyVersion("3.3.0.0")]
[assembly: InternalsVisibleTo("Watcher.Tests")]
