using System.Collections.Generic;
using System;

namespace GALRIVIO.SystemFramework
{
    /// <summary>
    /// Summary description for ReceivedEArgs.
    /// </summary>
    public class ReceivedEArgs : System.EventArgs
    {
        /// <summary>
        /// Payload of one frame, with stuffing removed.
        /// </summary>
        public byte[] DataStream;

        public ReceivedEArgs(List<byte> DataA)
        {
            // Copied so later changes to the source list do not affect this array.
            DataStream = DataA.ToArray();
        }
    }//class
}//namespace
