/*
 * Starts a build that can be network-deployed. It enables TLS 1.2 where the runtime defines it and
 * removes SSL 3. It exits quietly if the same executable is already running, and otherwise works
 * out a web-service address. It then clears leftover temporary image files and runs the admin
 * logon form with that address. A deployed start derives the address and saves it to path files in
 * the temp folder and beside the executable. A later non-deployed start reads one of those files
 * back. Log lines go to hourly temp files, and their failures are ignored.
 */
using System;
using System.Collections.Generic;
using Hazel;
using System.Reflection;
using System.Windows.Forms;
using System.Deployment.Application;
using System.Resources;
using System.Net;
using System.IO;
using System.Security.Policy;
using System.Security;
using System.Text;
using System.Diagnostics;
using System.Linq;

namespace Hazel.resources
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool IsTls12Supported = false;
            foreach (var protocol in Enum.GetValues(typeof(SecurityProtocolType)))
            {
                // Compares numeric values, so this finds out whether the runtime's enum defines Tls12.
                if (protocol.GetHashCode() == (int)SecurityProtocolType.Tls12)
                {
                    IsTls12Supported = true;
                }
            }
            // Runs only when Tls12 is not already among the enabled protocols. If the enum lacks
            // it, the code can only log.
            if (!ServicePointManager.SecurityProtocol.HasFlag(SecurityProtocolType.Tls12))
            {
                if (IsTls12Supported)
                {
                    WriteLog(" Platform supports Tls12, but it is not enabled. Enabling it now.");
                    ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
                }
                else
                {
                    WriteLog(" Platform does not supports Tls12.");
                }
            }
            if (ServicePointManager.SecurityProtocol.HasFlag(SecurityProtocolType.Ssl3))
            {
                // Clears just the Ssl3 bit and leaves the other enabled protocols untouched.
                ServicePointManager.SecurityProtocol &= ~SecurityProtocolType.Ssl3;
            }
            // A second copy logs and falls out of Main without showing any window.
            if(PriorProcess() != null)
            {
                WriteLog ("Another instance of the app is already running.");
            }
            else
            {
                // POST requests then send their body at once instead of first waiting for a
                // 100-Continue reply.
                ServicePointManager.Expect100Continue = false;
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                string QryStr = GetQueryStringParameters();
                // An empty address means neither the deployment nor any saved path file supplied
                // one. Exit is called before any message loop starts, so Main simply ends after
                // the box.
                if (QryStr?.Length == 0)
                {
                    MyMessageBox.ShowBox("The application needs to be reinstalled. \nPlease contact the System Administrator.", "Application Exception", "ControlDark", false, QryStr, "Tan");
                    Application.Exit();
                }
                else
                {
                    try
                    {
                        bool AofFileFound = false;
                        // The search pattern already limits results to .AOF files, and the
                        // Contains check repeats it without regard to case. While any such file
                        // exists in the temp folder, the image cleanup is skipped.
                        foreach (string file in Directory.GetFiles(Path.GetTempPath(), "*.AOF", SearchOption.TopDirectoryOnly))
                        {
                            if(file.ToUpper().Contains(".AOF"))
                                AofFileFound = true;
                        }
                        if(!AofFileFound)
                        {
                            if(File.Exists(Path.Combine(Path.GetTempPath(), "Priberex Temporary Images File List")))
                            {
                                string FileList = File.ReadAllText(Path.Combine(Path.GetTempPath(), "Priberex Temporary Images File List"));
                                // The list holds one full path per line. Blank or stale entries
                                // fail File.Exists and are passed over, and the list itself is
                                // deleted last. Any exception abandons the cleanup silently, and
                                // startup continues.
                                string[] ImageFiles = FileList.Split(new[] { Environment.NewLine }, StringSplitOptions.None); 
                                foreach (string ImageFile in ImageFiles)
                                {
                                    if (File.Exists(ImageFile))
                                    {
                                        File.Delete(ImageFile);
                                    }
                                }
                                File.Delete(Path.Combine(Path.GetTempPath(), "Priberex Temporary Images File List"));
                            } 
                        }
                    } catch (Exception Ex) { }
                    
                    try
                    {
                        Application.Run(new frmAdminLogon(QryStr));
                    }
                    catch (Exception ew)
                    {
                        WriteLog(ew.Message);
                    }
                }

                
            }

            

        }   // Main
        /// <summary>
        /// Produces one file per hour, named by year, abbreviated month, day and hour. The message
        /// follows the timestamp with no separator.
        /// </summary>
        private static void WriteLog(string Message)
        {
            try
            {
                int currYear = DateTime.Now.Year;
                int currDay = DateTime.Now.Day;
                int currHr = DateTime.Now.Hour;
                StringBuilder ms = new StringBuilder(120);
                ms.Append(DateTime.Now).Append(Message).AppendLine();
                // Example: "Hazel 2024 Mar 5 14 Hrs Log.txt".
                string LogPath = System.IO.Path.GetTempPath() + "Hazel " + currYear.ToString() + " " + DateTime.Now.ToString("MMM") + " " + currDay.ToString()
                    + " " + currHr.ToString() + " Hrs Log.txt" ;
                File.AppendAllText(LogPath, ms.ToString());
                ms.Clear();
            }
            catch (Exception er) { }
        }
        /// <summary>
        /// Appends the address to the temp folder and writes it next to the executable, replacing
        /// the last one, so a later non-network-deployed start can read it back.
        /// </summary>
        private static void WriteAppPath(string Address)
        {
            try
            {
                StringBuilder ms = new StringBuilder(120);
                ms.Append(Address).AppendLine();
                string TempCopyPath = System.IO.Path.GetTempPath() + "PriberexPath.txt";
                File.AppendAllText(TempCopyPath, ms.ToString());
                // Removing the executable's file name from Location leaves its folder path with a
                // trailing separator. The copy there is overwritten each time.
                string ExeFolderCopyPath = System.Reflection.Assembly.GetExecutingAssembly().Location.Replace("Hazel.exe", "") + "PriberexPath.txt";
                File.WriteAllText(ExeFolderCopyPath, ms.ToString());
            }
            catch (Exception er) { }
        }
        /// <summary>
        /// Matches processes by name and then by identical executable path, skipping the current
        /// process. Returns the first match, or null when there is none.
        /// </summary>
        public static Process PriorProcess()
        {
            Process curr = Process.GetCurrentProcess();
            Process[] procs = Process.GetProcessesByName(curr.ProcessName);
            foreach (Process p in procs)
            {
                // Reading MainModule of another user's or an elevated process can throw; such a
                // process is passed over.
                try
                {
                    if ((p.Id != curr.Id) &&
                             (p.MainModule.FileName == curr.MainModule.FileName))
                        return p;
                }
                catch (Exception er) { }
            }
            return null;
        }

        private static string GetQueryStringParameters()
        {
            string ret = "";
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                string URLDetails = ApplicationDeployment.CurrentDeployment.UpdateLocation.OriginalString;
                string uploc = URLDetails.Substring(0, URLDetails.LastIndexOf('/'));
                // Swaps the deployment manifest name in the update location for the web service's
                // WSDL path and removes any ":74" text.
                ret = URLDetails.Replace("Hazel.application", "PriberexWebService/FileManager.asmx?wsdl").Replace(":74", "");
                try
                {
                    // Deleting the temp copy first means the append in WriteAppPath leaves it
                    // holding only the current address.
                    System.IO.File.Delete(Path.GetTempPath() + "PriberexPath.txt");
                }
                catch (Exception er) { }
                WriteAppPath(ret);
            }
            else
            {
                // Fallback order is the temp-folder copy, then the copy beside the executable,
                // else an empty string.
                if (File.Exists(Path.GetTempPath() + "PriberexPath.txt"))
                {
                    ret = System.IO.File.ReadAllText(Path.GetTempPath() + "PriberexPath.txt");
                    
                }
                else
                {
                    ret = System.Reflection.Assembly.GetExecutingAssembly().Location.Replace("Hazel.exe", "") + "PriberexPath.txt";
                    if (File.Exists(ret))
                        ret = System.IO.File.ReadAllText(ret);
                    else
                        ret = "";
                }
            }
            // Stripping newlines removes the line break WriteAppPath adds.
            return ret.Replace(Environment.NewLine, "");
        }

    }
}
