namespace renritra
{
    /// <summary>
    /// Stand-in for the call of System.Diagnostics.Process that renritra's web links make: Mono 6.8's
    /// shell execute finds xdg-open but gives up before running it, so where the system's own way
    /// fails the address is handed to xdg-open, which passes it to the system's browser.
    /// </summary>
    internal static class Process
    {
        public static System.Diagnostics.Process Start(string address)
        {
            try
            {
                return System.Diagnostics.Process.Start(address);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                return System.Diagnostics.Process.Start("xdg-open", "\"" + address + "\"");
            }
        }
    }
}
