/*
 * Groups a file's directory, base name, extension and last write time, each in its own wrapper
 * type. The string constructor splits a full path with System.IO.Path and reads the timestamp from
 * the file system. The parameterless constructor leaves all four null for callers to fill through
 * the setters.
 */
namespace sal.File
{
    public class FileName
    {
        private sal.File.Name _Name;
        private sal.File.Extension _Extension;
        private sal.File.Path _Path;
        private sal.File.LastModificationDate _LastModificationDate;

        public FileName()
        {
        }

        public FileName(string aPathAndFileName)
        {
            _Path = new Path(System.IO.Path.GetDirectoryName(aPathAndFileName));
            _Name = new Name(System.IO.Path.GetFileNameWithoutExtension(aPathAndFileName));
            _Extension = new Extension(System.IO.Path.GetExtension(aPathAndFileName));
            // The timestamp is UTC and is read once, when the object is built, so later changes to
            // the file are not reflected.
            System.IO.FileInfo fi = new System.IO.FileInfo(aPathAndFileName);
            _LastModificationDate = new LastModificationDate(fi.LastWriteTimeUtc);
        }

        public Name Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public Extension Extension
        {
            get { return _Extension; }
            set { _Extension = value; }
        }
        public Path Path
        {
            get { return _Path; }
            set { _Path = value; }
        }

        public LastModificationDate LastModificationDate
        {
            get { return _LastModificationDate; }
            set { _LastModificationDate = value; }
        }
    }
}
