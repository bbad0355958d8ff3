/*
 * Gives named string access to a 36-field stock frame on RTData, one stock per frame. The copy
 * constructor relabels a received RTData with the AllStock packet type and calls
 * AssertFieldCount(36). The parameterless constructor passes 36 and the same frame kind to the
 * base, giving a frame to be filled in. The properties map StockId at index 0 through
 * MinimumSubscribes at index 35 onto Fields without conversion, so prices, limits, multipliers and
 * counts all stay text and any numeric reading is left to the caller.
 */
using System;
using System.Globalization;

namespace TALRANIA.ProtocolFraming.RemoteTrading
{
    /// <summary>
    /// Represents a reply frame containing information about one stock
    /// </summary>
    public class RTAllStockData : RTData
    {
        /// <summary>
        /// Fields per frame of type Data has fixed length of 36 fields
        /// </summary>
        public RTAllStockData(RTData source)
            : base(source)
        {
            // Writes the AllStock member's integer value as decimal text with the invariant
            // culture, so the label does not vary with the machine's locale. It overrides whatever
            // packet type the base constructor left from the source.
            PacketType = Convert.ToString((int)EnumRemoteTradingFrame.AllStock, CultureInfo.InvariantCulture);
            // 36 covers indices 0 to 35. A field added after MinimumSubscribes would take index
            // 36, and both this count and the one in the parameterless constructor would need
            // raising to 37.
            AssertFieldCount(36);
        }

        /// <summary>
        /// Create a request of field 36, parameters will be filled in subsequential fields
        /// </summary>
        public RTAllStockData()
            : base(36, EnumRemoteTradingFrame.AllStock)
        { }

        public string StockId
        {
            get { return Fields[0]; }
            set
            {
                Fields[0] = value;
            }
        }

        public string StockName
        {
            get { return Fields[1]; }
            set
            {
                Fields[1] = value;
            }
        }

        public string StockType
        {
            get { return Fields[2]; }
            set
            {
                Fields[2] = value;
            }
        }

        public string Scriptless
        {
            get { return Fields[3]; }
            set
            {
                Fields[3] = value;
            }
        }

        public string LotInShare
        {
            get { return Fields[4]; }
            set
            {
                Fields[4] = value;
            }
        }

        public string PreOpening
        {
            get { return Fields[5]; }
            set
            {
                Fields[5] = value;
            }
        }

        public string CurrencyId
        {
            get { return Fields[6]; }
            set
            {
                Fields[6] = value;
            }
        }

        public string StockOptionId
        {
            get { return Fields[7]; }
            set
            {
                Fields[7] = value;
            }
        }

        /// <summary>
        /// ClosePrice and the other price fields are returned exactly as stored. If they are
        /// parsed, pass an explicit culture, since this class fixes no number format.
        /// </summary>
        public string ClosePrice
        {
            get { return Fields[8]; }
            set
            {
                Fields[8] = value;
            }
        }

        public string Liquidity
        {
            get { return Fields[9]; }
            set
            {
                Fields[9] = value;
            }
        }

        public string Haircut
        {
            get { return Fields[10]; }
            set
            {
                Fields[10] = value;
            }
        }

        public string IncomeTax
        {
            get { return Fields[11]; }
            set
            {
                Fields[11] = value;
            }
        }

        public string MinimumStep
        {
            get { return Fields[12]; }
            set
            {
                Fields[12] = value;
            }
        }

        public string Margin
        {
            get { return Fields[13]; }
            set
            {
                Fields[13] = value;
            }
        }

        public string Short
        {
            get { return Fields[14]; }
            set
            {
                Fields[14] = value;
            }
        }

        /// <summary>
        /// RecordRowNumber and RecordCount, indices 15 and 16, are independent strings, and nothing
        /// here checks that one is consistent with the other.
        /// </summary>
        public string RecordRowNumber
        {
            get { return Fields[15]; }
            set
            {
                Fields[15] = value;
            }
        }

        public string RecordCount
        {
            get { return Fields[16]; }
            set
            {
                Fields[16] = value;
            }
        }

        public string SuspendBuy
        {
            get { return Fields[17]; }
            set
            {
                Fields[17] = value;
            }
        }

        public string SuspendSell
        {
            get { return Fields[18]; }
            set
            {
                Fields[18] = value;
            }
        }

        /// <summary>
        /// VersionRevision, index 19, is plain text, and this class does no comparison of versions.
        /// </summary>
        public string VersionRevision
        {
            get { return Fields[19]; }
            set
            {
                Fields[19] = value;
            }
        }

        public string SectorID
        {
            get { return Fields[20]; }
            set
            {
                Fields[20] = value;
            }
        }

        public string MarginHaircut
        {
            get { return Fields[21]; }
            set
            {
                Fields[21] = value;
            }
        }

        public string RegProductLimit
        {
            get { return Fields[22]; }
            set
            {
                Fields[22] = value;
            }
        }

        public string MarginProductLimit
        {
            get { return Fields[23]; }
            set
            {
                Fields[23] = value;
            }
        }

        public string InstProductLimit
        {
            get { return Fields[24]; }
            set
            {
                Fields[24] = value;
            }
        }

        public string RegMultiplier
        {
            get { return Fields[25]; }
            set
            {
                Fields[25] = value;
            }
        }

        public string OTMultiplier
        {
            get { return Fields[26]; }
            set
            {
                Fields[26] = value;
            }
        }

        public string StockCategory
        {
            get { return Fields[27]; }
            set
            {
                Fields[27] = value;
            }
        }

        /// <summary>
        /// MarketId is index 28 here but index 0 in the all-order request. Copying values between
        /// frame types must therefore go through the named properties rather than matching raw
        /// Fields indices.
        /// </summary>
        public string MarketId
        {
            get { return Fields[28]; }
            set
            {
                Fields[28] = value;
            }
        }

        public string Status
        {
            get { return Fields[29]; }
            set
            {
                Fields[29] = value;
            }
        }

        public string Remarks2
        {
            get { return Fields[30]; }
            set
            {
                Fields[30] = value;
            }
        }

        public string IsSyariah
        {
            get { return Fields[31]; }
            set
            {
                Fields[31] = value;
            }
        }

        public string ExercisePrice
        {
            get { return Fields[32]; }
            set
            {
                Fields[32] = value;
            }
        }

        public string MarginPlus
        {
            get { return Fields[33]; }
            set
            {
                Fields[33] = value;
            }
        }

        public string MinimumTopUp
        {
            get { return Fields[34]; }
            set
            {
                Fields[34] = value;
            }
        }

        /// <summary>
        /// MinimumSubscribes is the last slot, index 35, which sets the frame size at 36.
        /// </summary>
        public string MinimumSubscribes
        {
            get { return Fields[35]; }
            set
            {
                Fields[35] = value;
            }
        }
    }
}
