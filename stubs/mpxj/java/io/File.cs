// Stand-in for java.io.File: a path handed to the readers.
namespace java.io
{
    public class File : java.lang.Object
    {
        private readonly string m_path;

        public File(string path)
        {
            m_path = path;
        }

        public string getPath()
        {
            return m_path;
        }

        public override string ToString()
        {
            return m_path;
        }
    }
}
