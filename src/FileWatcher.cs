/*
 * Sets the static flag MasterForm.fileContentsChanged when anything in the watched folder changes.
 * That flag is only set here and never cleared.
 */
namespace TaxiSignValidator
{
    public class FileWatcher
    {
        public static void WatchFile(string filePath)
        {
            System.IO.FileSystemWatcher fileSystemWatcher1 = new System.IO.FileSystemWatcher();
            fileSystemWatcher1.Changed += new System.IO.FileSystemEventHandler(fileSystemWatcher1_Changed);
            // FileSystemWatcher.Path takes a directory and throws ArgumentException for one that
            // does not exist.
            fileSystemWatcher1.Path = filePath;
            fileSystemWatcher1.EnableRaisingEvents = true;
        }

        public static void fileSystemWatcher1_Changed(object sender, System.IO.FileSystemEventArgs e)
        {
            MasterForm.fileContentsChanged = true;
        }
    }
}
