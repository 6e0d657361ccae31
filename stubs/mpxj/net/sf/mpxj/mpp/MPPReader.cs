// Stand-in for MPXJ's MPPReader. The binary .mpp form cannot be read by a small replacement: this reader
// takes MS Project's XML form of the project (MSPDI), through MSPDIReader.
namespace net.sf.mpxj.mpp
{
    public sealed class MPPReader : net.sf.mpxj.reader.ProjectReader
    {
        private bool m_preserveNoteFormatting;

        public void setPreserveNoteFormatting(bool preserveNoteFormatting)
        {
            m_preserveNoteFormatting = preserveNoteFormatting;
        }

        public ProjectFile read(string fileName)
        {
            return new net.sf.mpxj.mspdi.MSPDIReader().read(fileName);
        }

        public ProjectFile read(java.io.File file)
        {
            return read(file.getPath());
        }
    }
}
