namespace NORVIDOR.common
{
    /// <summary>
    /// Registration key check. The algorithm that tells a valid key from user and company is not
    /// part of this source, and none is made up here: every key is refused, so the program always
    /// runs in evaluation mode (at most 5 devices).
    /// </summary>
    public static class NEXMANV3Key
    {
        public static bool CheckRegisteredSW(string user, string company, string key)
        {
            return false;
        }
    }
}
