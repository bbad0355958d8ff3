/*
 * Empty class; its only member is a constructor that does nothing.
 */
using AxSTOCKCHARTXLib;

namespace TALRANIA.Net
{
    public class ChartDataHadler
    {
        
        public ChartDataHadler()
        {
            
        }

    }
}
