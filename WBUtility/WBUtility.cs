using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Security.AccessControl;
using System.IO;

namespace WBUtility
{
    /// <summary>
    /// Exposed to COM callers; each check returns 1 for the positive case and 2 for the negative
    /// one instead of a bool.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class PortHandling
    {
        public int IsPortAvailable(int CurrPort)
        {
            // Probes the port by trying to connect to it on the loopback address, so only a
            // listener on this machine counts.
            TcpClient tcpClient = new TcpClient();
            int iReturnValue = 1;
            try
            {
                tcpClient.Connect("127.0.0.1", CurrPort);
                return iReturnValue; // port is busy. i.e in use or a server is assigned to this port.
            }
            catch (Exception ex)
            {
                // Any failure, not only a refused connection, is reported as 2 (available).
                iReturnValue = 2;
                return iReturnValue; // port is available
            }
        }

        /// <summary>
        /// Accepts only digit strings from 1 to 65535, the range of TCP port numbers. For example,
        /// "8080" gives 1, while "0", "70000" and "-5" each give 2.
        /// </summary>
        public int IsValidString(string strvalue)
        {
            bool bNaturalNumber;
            int iReturnValue = 1;
            // A null value throws here because Regex.IsMatch rejects null.
            bNaturalNumber = IsNaturalNumber(strvalue);
            if (bNaturalNumber)
            {
                int intStrValue;
                // An empty string passes the digit check, so TryParse must reject it. A digit
                // string too long for int, such as "99999999999", also fails TryParse and gives 2.
                if (int.TryParse(strvalue, out intStrValue) && (intStrValue != 0) && (intStrValue <= 65535))
                {
                    return iReturnValue; //Valid
                }
                else
                {
                    iReturnValue = 2;
                    return iReturnValue; //invalid
                }
            }
            else
            {
                iReturnValue = 2;
                return iReturnValue;//invalid
            }
        }

        public bool IsNaturalNumber(string strNumber)
        {
            // The pattern matches any single non-digit character, so a string is natural when no
            // such character exists.
            Regex notNaturalPattern = new Regex("[^0-9]");
            return !notNaturalPattern.IsMatch(strNumber);
        }
    }

    /// <summary>
    /// Exposed to COM callers; each method reports success as a bool and does not throw.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class GeneralUtility
    {
        public bool Enable32bitWebBlaze()
        {
            try
            {
                int waitCountms = 0;
                string command = "appcmd set apppool /apppool.name: \"WebBlazeAppPool\" /enable32bitapponwin64:true";

                // The command is run through cmd.exe with no visible window.
                ProcessStartInfo procStartInfo = new ProcessStartInfo("cmd.exe", "/C" + command);
                string systemFoldePath = Environment.GetFolderPath(Environment.SpecialFolder.System);
                // The working directory is set to the system folder's inetsrv subfolder so that
                // cmd can find appcmd there without a full path.
                procStartInfo.WorkingDirectory = systemFoldePath + @"\inetsrv\";
                procStartInfo.CreateNoWindow = true;
                procStartInfo.UseShellExecute = false;

                Process process = Process.Start(procStartInfo);
                // A wait of 0 ms returns immediately, so true means only that the process started,
                // not that the app pool setting was applied.
                process.WaitForExit(waitCountms);
                process.Close();
                return true;
            }
            catch (Exception exec)
            {
                string exceptionMessage = exec.Message;
                // Failures are shown to the user in a message box, which the other methods of this
                // class do not do.
                MessageBox.Show(exceptionMessage);
                return false;
            }
        }

        public bool CreateAndSetPermissionsForNearNativeFolder(string webblazeFolderPath)
        {
            try
            {
                string NNPath = Path.Combine(webblazeFolderPath, "NNHTM");
                // CreateDirectory also succeeds when the folder already exists, so repeated calls
                // only add the rule again.
                Directory.CreateDirectory(NNPath);

                DirectoryInfo dInfo = new DirectoryInfo(NNPath);
                DirectorySecurity dSecurity = dInfo.GetAccessControl();
                // The inheritance flags carry the rule to subfolders and files. No delete or
                // execute rights are granted.
                dSecurity.AddAccessRule(new FileSystemAccessRule("NETWORK SERVICE",
                                                                FileSystemRights.ReadData |
                                                                FileSystemRights.WriteData |
                                                                FileSystemRights.AppendData |
                                                                FileSystemRights.ReadExtendedAttributes |
                                                                FileSystemRights.WriteExtendedAttributes |
                                                                FileSystemRights.ReadAttributes |
                                                                FileSystemRights.WriteAttributes |
                                                                FileSystemRights.ReadPermissions,
                                                                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                                                                PropagationFlags.None,
                                                                AccessControlType.Allow));
                dInfo.SetAccessControl(dSecurity);

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public bool StartTransformationService()
        {
            try
            {
                ServiceController service = new ServiceController();
                service.ServiceName = "TransformationService";
                // Status throws when no service by that name exists, which the catch turns into
                // false. Start does not wait for the service to reach Running.
                if (service.Status != ServiceControllerStatus.Running)
                {
                    service.Start();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
