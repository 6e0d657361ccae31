// Stand-in for MPXJ's ProjectReader: reads a project file into a ProjectFile.
namespace net.sf.mpxj.reader
{
    public interface ProjectReader
    {
        ProjectFile read(string fileName);

        ProjectFile read(java.io.File file);
    }
}
