/*
 * Empty base class with only a parameterless constructor, extended by BackOfficeFraming.
 */
namespace TALRANIA.ProtocolFraming.BackOffice
{
    public class BackOfficeCommonFraming
    {
        public BackOfficeCommonFraming()
        {
        }
    }
}
