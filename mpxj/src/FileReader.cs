/*
 * Opens a Microsoft Project MPP file with MPXJ's MPPReader, with note formatting preserved, and
 * returns the parsed ProjectFile.
 */
using mpxj;
using net.sf.mpxj.mpp;
using System;
using System.IO;

namespace mpxj {
  internal class FileReader {

    private void checkFileExists(string aFileName)
    {
      if (!File.Exists(aFileName))
      {
        string errMsg = new sal.ExceptionMessage(this.GetType().Name, "checkFileExists", string.Format("File {0} does not exist.", aFileName)).Value;
        throw new Exception(errMsg);
      }
    }

    // Read a file
    public net.sf.mpxj.ProjectFile Read(string aFileName) {
      // A missing path throws an Exception whose message names this class and method, before the
      // MPXJ reader is ever created.
      checkFileExists(aFileName);

      // Set up a MPP reader
      MPPReader reader = new MPPReader();

      // Preserve note formatting
      reader.setPreserveNoteFormatting(true);

      // MPP Files!
      java.io.File mppFile = new java.io.File(aFileName);
      return reader.read(mppFile);
    }
  }

}
