using System;
using System.IO;
using WBUtility;

// What the installer asks of WBUtility, in its order: is the port typed in valid, is it free, then the
// near-native folder, the 32-bit application pool and the transformation service.
class Program
{
    static void Main(string[] args)
    {
        string port = args.Length > 0 ? args[0] : "8080";
        string folder = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "WebBlaze");

        PortHandling ports = new PortHandling();
        // IsValidString has no side effects, so calling it twice gives the same answer.
        Console.WriteLine("IsValidString({0}) = {1}  (1 valid, 2 invalid)", port, ports.IsValidString(port));
        // IsPortAvailable is reached only for a valid port, so int.Parse here cannot throw.
        if (ports.IsValidString(port) == 1)
            Console.WriteLine("IsPortAvailable({0}) = {1}  (1 busy, 2 free)", port, ports.IsPortAvailable(int.Parse(port)));

        GeneralUtility general = new GeneralUtility();
        Console.WriteLine("CreateAndSetPermissionsForNearNativeFolder({0}) = {1}", folder, general.CreateAndSetPermissionsForNearNativeFolder(folder));
        Console.WriteLine("StartTransformationService() = {0}", general.StartTransformationService());
        try
        {
            Console.WriteLine("Enable32bitWebBlaze() = {0}", general.Enable32bitWebBlaze());
        }
        catch (Exception ex)
        {
            Console.WriteLine("Enable32bitWebBlaze() failed: {0}", ex.Message);
        }
    }
}
