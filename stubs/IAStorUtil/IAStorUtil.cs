// Stand-in for Intel's IAStorUtil library, which is not to be had here: only the members getStorageStatus calls.
// The Intel Rapid Storage Technology service is not rebuilt; its state comes from the environment:
// IASTOR_STATUS (unset: no service), IASTOR_VERSION and IASTOR_BUSY.
namespace IAStorUtil
{
    public enum StorageStatus
    {
        NORMAL,
        WARNING,
        ERROR
    }

    public class SystemData
    {
        private readonly bool busy;

        internal SystemData(StorageStatus status, string serviceVersion, bool busy)
        {
            Status = status;
            ServiceVersion = serviceVersion;
            this.busy = busy;
        }

        public StorageStatus Status { get; }

        public string ServiceVersion { get; }

        public bool IsBusy()
        {
            return busy;
        }
    }
}

namespace IAStorUtil.Remoting
{
    public static class ServiceConnection
    {
        public static SystemData DataModel
        {
            get
            {
                string status = System.Environment.GetEnvironmentVariable("IASTOR_STATUS");
                if (status == null)
                {
                    return null;
                }

                return new SystemData(
                    (StorageStatus)System.Enum.Parse(typeof(StorageStatus), status, true),
                    System.Environment.GetEnvironmentVariable("IASTOR_VERSION"),
                    string.Equals(System.Environment.GetEnvironmentVariable("IASTOR_BUSY"), "true", System.StringComparison.OrdinalIgnoreCase));
            }
        }
    }
}
