/*
 * Carries a 31-field client fee and settlement setup as a BackOfficeData message with packet type
 * 0x1A, written as the decimal string "26", and sequence number "0". Percentages, minimums, modes
 * and flags are all plain strings. Each property reads or writes one index of the inherited Fields
 * collection and does no parsing, range checking or rounding. The parameterless constructor
 * creates the 31 slots the accessors expect; the constructor taking a source adds none.
 */
using System;
using System.Globalization;
using System.Collections.ObjectModel;
namespace TALRANIA.ProtocolFraming.BackOffice
{
    public class BODataClientFee : BackOfficeData
    {
        /// <summary>
        /// After the base constructor, only the sequence number and packet type are set. Any
        /// property at an index not yet present in Fields throws.
        /// </summary>
        public BODataClientFee(BackOfficeData source) : base(source)
        {
            SequenceNumber = "0";
            // 0x1A formats as "26", not "1A", because Convert.ToString with an int writes base 10.
            PacketType = Convert.ToString(0x1A, CultureInfo.InvariantCulture);

        }
        
        public BODataClientFee() : base()
        {
            SequenceNumber = "0";
            PacketType = Convert.ToString(0x1A, CultureInfo.InvariantCulture);

            Collection<string> c = Fields;
			// 31 entries give indices 0 to 30; UserId at 30 is the last.
			for(int i = 0; i < 31; i++)
			{
				c.Add("");
			}
        }
		
        //MappingField[0]
        public string Instruction
        {
            get 
            {
                return Fields[0];
            }
            set
            {
                Fields[0] = value;
            }
        }
		
        //MappingField[1]
        public string ClientId
        {
            get 
            {
                return Fields[1];
            }
            set
            {
                Fields[1] = value;
            }
        }
		
        //MappingField[2]
        public string CommissionPercent
        {
            // CommissionPercent, BuyCommissionPercent and SellCommissionPercent are three separate
            // slots, 2 to 4; setting the general rate does not fill the buy or sell ones.
            get 
            {
                return Fields[2];
            }
            set
            {
                Fields[2] = value;
            }
        }
		
        //MappingField[3]
        public string BuyCommissionPercent
        {
            get 
            {
                return Fields[3];
            }
            set
            {
                Fields[3] = value;
            }
        }
		
        //MappingField[4]
        public string SellCommissionPercent
        {
            get 
            {
                return Fields[4];
            }
            set
            {
                Fields[4] = value;
            }
        }
		
        //MappingField[5]
        public string CommissionCalc
        {
            // Sits between the commission percentages and VatPercent at slot 5; its value is
            // passed through unread.
            get 
            {
                return Fields[5];
            }
            set
            {
                Fields[5] = value;
            }
        }
		
        //MappingField[6]
        public string VatPercent
        {
            // A percentage kept as text: "10" stays "10", and whether it means 10 or 0.10 is left
            // to the caller.
            get 
            {
                return Fields[6];
            }
            set
            {
                Fields[6] = value;
            }
        }
		
        //MappingField[7]
        public string RebatePercent
        {
            get 
            {
                return Fields[7];
            }
            set
            {
                Fields[7] = value;
            }
        }
		
        //MappingField[8]
        public string MinimumFee
        {
            // MinimumFee, BuyMinimumFee and SellMinimumFee (slots 8 to 10) mirror the commission
            // trio; MinimumFeeMode, MinimumFeeNet and MinimumFeeIncomeTax follow at 11 to 13.
            get 
            {
                return Fields[8];
            }
            set
            {
                Fields[8] = value;
            }
        }
		
        //MappingField[9]
        public string BuyMinimumFee
        {
            get 
            {
                return Fields[9];
            }
            set
            {
                Fields[9] = value;
            }
        }
		
        //MappingField[10]
        public string SellMinimumFee
        {
            get 
            {
                return Fields[10];
            }
            set
            {
                Fields[10] = value;
            }
        }
		
        //MappingField[11]
        public string MinimumFeeMode
        {
            get 
            {
                return Fields[11];
            }
            set
            {
                Fields[11] = value;
            }
        }
		
        //MappingField[12]
        public string MinimumFeeNet
        {
            get 
            {
                return Fields[12];
            }
            set
            {
                Fields[12] = value;
            }
        }
		
        //MappingField[13]
        public string MinimumFeeIncomeTax
        {
            get 
            {
                return Fields[13];
            }
            set
            {
                Fields[13] = value;
            }
        }
		
        //MappingField[14]
        public string OtcFee
        {
            // OtcFee at slot 14 is set on its own, apart from the minimum fee block before it.
            get 
            {
                return Fields[14];
            }
            set
            {
                Fields[14] = value;
            }
        }
		
        //MappingField[15]
        public string WhtPercent
        {
            // Percent fields are scattered rather than grouped: commissions at 2 to 4, VatPercent
            // at 6, RebatePercent at 7, WhtPercent at 15 and PenaltyPercent at 16.
            get 
            {
                return Fields[15];
            }
            set
            {
                Fields[15] = value;
            }
        }
		
        //MappingField[16]
        public string PenaltyPercent
        {
            get 
            {
                return Fields[16];
            }
            set
            {
                Fields[16] = value;
            }
        }
		
        //MappingField[17]
        public string PenaltyDaysPerYear
        {
            // Stored as text; a day count such as 365 comes back as "365" and must be parsed
            // before use in any calculation.
            get 
            {
                return Fields[17];
            }
            set
            {
                Fields[17] = value;
            }
        }
		
        //MappingField[18]
        public string TrxMode
        {
            get 
            {
                return Fields[18];
            }
            set
            {
                Fields[18] = value;
            }
        }
		
        //MappingField[19]
        public string Netting
        {
            // Netting and NetScript (slots 19 and 20) are independent strings; nothing here makes
            // one depend on the other.
            get 
            {
                return Fields[19];
            }
            set
            {
                Fields[19] = value;
            }
        }
		
        //MappingField[20]
        public string NetScript
        {
            get 
            {
                return Fields[20];
            }
            set
            {
                Fields[20] = value;
            }
        }
		
        //MappingField[21]
        public string MarginSplit
        {
            // MarginSplit and ShortSellSplit at 21 and 22 are flags held as text, with no fixed
            // true or false spelling enforced.
            get 
            {
                return Fields[21];
            }
            set
            {
                Fields[21] = value;
            }
        }
		
        //MappingField[22]
        public string ShortSellSplit
        {
            get 
            {
                return Fields[22];
            }
            set
            {
                Fields[22] = value;
            }
        }
		
        //MappingField[23]
        public string BackConfirmation
        {
            get 
            {
                return Fields[23];
            }
            set
            {
                Fields[23] = value;
            }
        }
		
        //MappingField[24]
        public string AvgPriceDecimalPlaces
        {
            // A count kept as a string. A caller wanting 4 places must parse "4" itself, and a
            // non-numeric value is accepted on set.
            get 
            {
                return Fields[24];
            }
            set
            {
                Fields[24] = value;
            }
        }
		
        //MappingField[25]
        public string StockValuation
        {
            get 
            {
                return Fields[25];
            }
            set
            {
                Fields[25] = value;
            }
        }
		
        //MappingField[26]
        public string SettlementMode
        {
            // SettlementMode, PaymentTerm, PaymentInstruction and BankPayment take slots 26 to 29,
            // just before UserId.
            get 
            {
                return Fields[26];
            }
            set
            {
                Fields[26] = value;
            }
        }
		
        //MappingField[27]
        public string PaymentTerm
        {
            get 
            {
                return Fields[27];
            }
            set
            {
                Fields[27] = value;
            }
        }
		
        //MappingField[28]
        public string PaymentInstruction
        {
            get 
            {
                return Fields[28];
            }
            set
            {
                Fields[28] = value;
            }
        }
		
        //MappingField[29]
        public string BankPayment
        {
            get 
            {
                return Fields[29];
            }
            set
            {
                Fields[29] = value;
            }
        }
		
        //MappingField[30]
        public string UserId
        {
            get 
            {
                return Fields[30];
            }
            set
            {
                // Writes in place; the setter never appends.
                Fields[30] = value;
            }
        }

    }
}
