namespace TALRANIA.Net.NonExecutableUpdate
{
    /// <summary>
    /// Tells Register_Dlls which regsvr32 to start.
    /// </summary>
    public class CheckOSVersion
    {
        public bool Is64Bit()
        {
            return System.Environment.Is64BitOperatingSystem;
        }
    }
}
