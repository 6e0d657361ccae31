// Stand-in for Microsoft.Office.Interop.MSProject: the application object that the code starts
// and brings to the front (Caption, Path, WindowState), and the Task type the renderers name in
// an alias.
using System;

namespace Microsoft.Office.Interop.MSProject
{
    public enum PjWindowState
    {
        pjMaximized = 1,
        pjMinimized = 2,
        pjNormal = 3
    }

    public class _MSProject
    {
        public _MSProject()
        {
            WindowState = PjWindowState.pjNormal;
            Caption = "Microsoft Project";
            Path = AppDomain.CurrentDomain.BaseDirectory;
        }

        public string Caption { get; set; }

        /// <summary>
        /// The folder holding the program.
        /// </summary>
        public string Path { get; private set; }

        public PjWindowState WindowState { get; set; }
    }

    public class Application : _MSProject
    {
    }

    public class ApplicationClass : Application
    {
    }

    public class Task
    {
    }
}
