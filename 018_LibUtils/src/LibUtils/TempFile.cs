namespace LibUtils
{
    // A new empty file in the temporary folder, for work files such as a package before it gets its name.
    public class TempFile
    {
        public TempFile()
        {
            Path = System.IO.Path.GetTempFileName();
        }

        public string Path { get; private set; }
    }
}
