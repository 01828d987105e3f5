using log4net;

namespace DriveCheck.Helper
{
    /// <summary>Writes trace ids (the marks of steps the user took) to the program's log.</summary>
    public static class Tracer
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(Tracer));

        public static void Log(string traceId)
        {
            log.Info("Trace: " + traceId);
        }
    }

    /// <summary>Trace ids of the cluster map: how long a contiguous run was (below 10, 100, ... clusters).</summary>
    public static class OwnStrings
    {
        public const string Id_PGST600 = "PGST600";
        public const string Id_PGST601 = "PGST601";
        public const string Id_PGST6002 = "PGST6002";
        public const string Id_PGST603 = "PGST603";
        public const string Id_PGST604 = "PGST604";
        public const string Id_PGST605 = "PGST605";
        public const string Id_PGST606 = "PGST606";
    }
}
