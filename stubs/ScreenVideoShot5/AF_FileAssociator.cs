// Stand-in for the file association library (ScreenVideoShot5), written from its caller in
// soldatec's buttonSet_Click. It writes the association into the registry (Mono keeps its own).
using Microsoft.Win32;

namespace ScreenVideoShot5
{
    public class ProgramIcon
    {
        public ProgramIcon(string iconPath)
        {
            IconPath = iconPath;
        }

        public string IconPath { get; }
    }

    public class ExecApplication
    {
        public ExecApplication(string path)
        {
            Path = path;
        }

        public string Path { get; }
    }

    public class OpenWithList
    {
        public OpenWithList(string[] list)
        {
            List = list;
        }

        public string[] List { get; }
    }

    public class AF_FileAssociator
    {
        private readonly string extension;

        public AF_FileAssociator(string extension)
        {
            this.extension = extension;
        }

        /// <summary>The extension's key names the prog id, which holds the description, the icon,
        /// the open command and, beside the extension, the open-with list.</summary>
        public void Create(string progId, string description, ProgramIcon defaultIcon, ExecApplication execApp, OpenWithList openWith)
        {
            using (RegistryKey ext = Registry.ClassesRoot.CreateSubKey(extension))
            {
                ext.SetValue("", progId);
                using (RegistryKey list = ext.CreateSubKey("OpenWithList"))
                {
                    foreach (string name in openWith.List)
                        list.CreateSubKey(name).Close();
                }
            }
            using (RegistryKey prog = Registry.ClassesRoot.CreateSubKey(progId))
            {
                prog.SetValue("", description);
                using (RegistryKey icon = prog.CreateSubKey("DefaultIcon"))
                    icon.SetValue("", defaultIcon.IconPath);
                using (RegistryKey command = prog.CreateSubKey(@"shell\open\command"))
                    command.SetValue("", "\"" + execApp.Path + "\" \"%1\"");
            }
        }

        /// <summary>Removes what Create wrote: the extension's key and the prog id it names.</summary>
        public void Delete()
        {
            string progId = null;
            using (RegistryKey ext = Registry.ClassesRoot.OpenSubKey(extension))
            {
                if (ext != null)
                    progId = ext.GetValue("") as string;
            }
            Registry.ClassesRoot.DeleteSubKeyTree(extension, false);
            if (!string.IsNullOrEmpty(progId))
                Registry.ClassesRoot.DeleteSubKeyTree(progId, false);
        }
    }
}
