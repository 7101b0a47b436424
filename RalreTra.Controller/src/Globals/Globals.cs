namespace RalreTra.Controller.Globals
{
    /// <summary>
    /// Process-wide run mode: stand-alone program or client of the RalreTra server. The start code
    /// creates one instance, which sets the mode for the whole process.
    /// </summary>
    public class Globals
    {
        public static bool ClientServer { get; private set; }

        public Globals(bool clientServer)
        {
            ClientServer = clientServer;
        }
    }
}
