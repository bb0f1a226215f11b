/*
 * Asks the storage service for its data model and prints one line: its status, its version or
 * whether it is busy, chosen by the command-line words. Without any recognized word it prints the
 * status name, and without a reachable data model it prints "NO SERVICE".
 */
namespace getStorageStatus
{
    [Microsoft.VisualBasic.CompilerServices.StandardModule]
    internal sealed class Module1
    {
        [System.STAThread]
        public static void Main()
        {
            // Printed unchanged when the data model is null.
            string rst = "NO SERVICE";
            IAStorUtil.SystemData objSD = IAStorUtil.Remoting.ServiceConnection.DataModel;
            if (objSD != null)
            {
                // Enum name as a fallback, kept if no argument matches.
                rst = objSD.Status.ToString();
                // The first element is the executable path, which matches no case. Each recognized
                // word overwrites rst, so the last one wins: "BUSY STATUS" prints the status.
                foreach (string arg in System.Environment.GetCommandLineArgs())
                {
                    // ToUpper makes matching case-insensitive, so "version" also works.
                    switch (arg.ToUpper())
                    {
                        case "STATUS":
                            switch (objSD.Status)
                            {
                                case IAStorUtil.StorageStatus.NORMAL:
                                    rst = "NORMAL";
                                    break;
                                case IAStorUtil.StorageStatus.WARNING:
                                    rst = "WARNING";
                                    break;
                                case IAStorUtil.StorageStatus.ERROR:
                                    rst = "ERROR";
                                    break;
                                // Any other status prints this rather than its enum name.
                                default:
                                    rst = "UNKNOWN STATUS";
                                    break;
                            }
                            break;
                        case "VERSION":
                            rst = objSD.ServiceVersion;
                            break;
                        case "BUSY":
                            if (objSD.IsBusy())
                            {
                                rst = "TRUE";
                            }
                            else
                            {
                                rst = "FALSE";
                            }
                            break;
                    }
                }
            }

            // Exactly one line is written in every case.
            System.Console.WriteLine(rst);
        }
    }
}
