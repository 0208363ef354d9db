// Stands in for Java.IO.File and Java.IO.IOException (Mono.Android).
namespace Java.IO
{
    public class File
    {
        public File(string path)
        {
            Path = path;
        }

        public string Path { get; }
    }

    public class IOException : System.Exception
    {
        public IOException(string message = null) : base(message)
        {
        }
    }
}
