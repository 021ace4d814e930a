/*
 * Runs a batch file from the working directory with no console window and waits for it to finish;
 * if it cannot start, the error is appended to a log in the temp folder, and if the file is
 * missing, a message box is shown.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace DOSBOXBATLauncher
{
    class Program
    {
        public static string nl = Environment.NewLine;
        public static string tempPath = System.IO.Path.GetTempPath();
        public static string videoPath = Environment.CurrentDirectory;
        public static string video = "KQ6VID";
        public static string ErrLog = (tempPath + "\\" + video + "_ERR.LOG");
        public static string videoBAT = "KQ6VID.bat";
        /// <summary>
        /// Built from the working directory when the class loads, so starting the launcher from
        /// another folder makes the existence check fail.
        /// </summary>
        public static string batPath = Environment.CurrentDirectory + "\\" + videoBAT;
        static void Main(string[] args)
        {
            if (File.Exists(batPath))
            {
                Process videoProcess = new Process();
                try
                {
                    videoProcess.StartInfo.FileName = batPath;
                    // CreateNoWindow only takes effect when shell execution is off.
                    videoProcess.StartInfo.UseShellExecute = false;
                    videoProcess.StartInfo.CreateNoWindow = true;
                    videoProcess.Start();
                    // Blocks until the batch file exits.
                    videoProcess.WaitForExit();
                }
                catch (Win32Exception ex)
                {
                    // Opening with append true creates the log if it is missing and keeps earlier
                    // entries.
                    using (StreamWriter sw = new StreamWriter(ErrLog, true))
                    {
                        sw.WriteLine("Error: " + DateTime.Now.ToString("MM/dd/yyyy, h:mm:ss tt") + " " + ex.Message);
                    }
                }
            }
            else
            {
                MessageBox.Show(videoBAT + " not found. Please reinstall.");
            }
        }
    }
}
