/*
 * Holds a byte buffer whose length is fixed when it is built. The indexer reads and writes single
 * bytes, and Clone returns a separate copy, so changing the copy leaves the source unchanged.
 */
using System;

namespace GALRIVIO.SystemFramework
{
    /// <summary>
    /// A block of raw bytes carried as one message parameter.
    /// </summary>
    public class cGalrivioData
    {
        private Byte[] _data;

        /// <summary>
        /// A negative Length makes the array allocation throw.
        /// </summary>
        public cGalrivioData(Int32 Length)
        {
            _data = new Byte[Length];
        }

        public Int32 Length
        {
            get { return _data.Length; }
        }

        public Byte this[Int32 Index]
        {
            get { return _data[Index]; }
            set { _data[Index] = value; }
        }

        public cGalrivioData Clone()
        {
            cGalrivioData copy = new cGalrivioData(_data.Length);
            Array.Copy(_data, copy._data, _data.Length);
            return copy;
        }
    }
}
