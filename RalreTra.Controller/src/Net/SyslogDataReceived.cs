namespace RalreTra.Controller.Net
{
    using RalreTra.Controller.Configuration;

    /// <summary>
    /// Data received event
    /// </summary>
    /// <param name="response"></param>
    public delegate void SyslogDataReceived(UDP_Syslog response);
}
