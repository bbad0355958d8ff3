/*
 * Data holders for the "IQP|1" frames. SubscribtionFrameData lists the stocks and quote field ids
 * of a subscription. QuoteFrameData holds a quote's id and value pairs plus its stock code, and it
 * can spread the pairs into a 128-slot array indexed by field id. The lists are private and
 * reached through Collection wrappers over the same lists, so the parser's Adds and Clears land in
 * them. Each type has event args that carry it to OnNewFrame handlers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Collections.ObjectModel;

namespace TALRANIA.ProtocolFraming.IqpFraming
{
    public class SubscribtionFrameData : IFramingData
    {
        public const string Header = "IQP|1";

        /// <summary>
        /// Upper bound on subscribed stocks, checked by SubscribeStock. It is static, so all
        /// instances share it.
        /// </summary>
        private static int ConstMaxListStock = 20;

        private List<string> _StockType = new List<string>();
        private List<EnumQuoteFieldIdCode> _FieldId = new List<EnumQuoteFieldIdCode>();

        /// <summary>
        /// Returns a fresh wrapper on each call, but over the same list. An Add made through it
        /// changes the list while skipping SubscribeStock's duplicate, limit and null checks.
        /// </summary>
        public Collection<string> StockId
        {
            get { return new Collection<string>(_StockType); }
        }

        public Collection<EnumQuoteFieldIdCode> FieldId
        {
            get { return new Collection<EnumQuoteFieldIdCode>(_FieldId); }
        }

        public void Clear()
        {
            _StockType.Clear();
            _FieldId.Clear();
        }

        public SubscribtionFrameData Clone()
        {
            SubscribtionFrameData data = new SubscribtionFrameData();
            data._FieldId.AddRange(this._FieldId);
            data._StockType.AddRange(this._StockType);
            return data;
        }

        /// <summary>
        /// Returns false and adds nothing for a code that is already listed, for any code once
        /// ConstMaxListStock codes are held, and for null.
        /// </summary>
        public bool SubscribeStock(string stockCode)
        {
            if (_StockType.Contains(stockCode))
            {
                return false;
            }
            if (_StockType.Count == ConstMaxListStock)
            {
                return false;
            }
            if (stockCode == null)
            {
                return false;
            }
            _StockType.Add(stockCode);
            return true;
        }

        /// <summary>
        /// Returns true even when the code was not in the list.
        /// </summary>
        public bool UnsubscribeStock(string stockCode)
        {
            _StockType.Remove(stockCode);
            return true;
        }

        /// <summary>
        /// Only the upper bound is checked. A negative index is passed to RemoveAt, which throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public bool UnsubscribeStock(int index)
        {
            if (index >= _StockType.Count)
            {
                return false;
            }
            _StockType.RemoveAt(index);
            return true;
        }

        public bool ClearStock()
        {
            _StockType.Clear();
            return true;
        }

        /// <summary>
        /// A duplicate is refused with false. There is no count limit for fields.
        /// </summary>
        public bool SubscribeField(EnumQuoteFieldIdCode fieldId)
        {
            if (_FieldId.Contains(fieldId))
            {
                return false;
            }
            _FieldId.Add(fieldId);
            return true;
        }

        public bool UnsubscribeField(EnumQuoteFieldIdCode fieldId)
        {
            _FieldId.Remove(fieldId);
            return true;
        }

        public bool UnsubscribeField(int indexId)
        {
            if (indexId >= _FieldId.Count)
            {
                return false;
            }
            _FieldId.RemoveAt(indexId);
            return true;
        }
    }

    public class SubscribtionEventArgs : NewFrameEventArgs
    {
        private SubscribtionFrameData _SubscribtionData;

        public SubscribtionEventArgs(IFramingData data)
            : base(data)
        {
            _SubscribtionData = (SubscribtionFrameData)data;
        }

        public SubscribtionFrameData SubscribtionData
        {
            get { return _SubscribtionData; }
            set { _SubscribtionData = value; }
        }
    }

    public class QuoteUnitData
    {
        private string _FieldId;
        private string _FieldValue;

        public string FieldId
        {
            get { return _FieldId; }
            set { _FieldId = value; }
        }

        public string FieldValue
        {
            get { return _FieldValue; }
            set { _FieldValue = value; }
        }

        /// <summary>
        /// Returns only the value, so printing an entry does not show its field id.
        /// </summary>
        public override string ToString()
        {
            return FieldValue;
        }

        public QuoteUnitData()
        {

        }

        public QuoteUnitData(QuoteUnitData source)
        {
            _FieldId = source.FieldId;
            _FieldValue = source.FieldValue;
        }

        public QuoteUnitData(string fieldId, string fieldValue)
        {
            _FieldId = fieldId;
            _FieldValue = fieldValue;
        }
    }

    public class QuoteFrameData : IFramingData
    {
        public const string Header = "IQP|1";

        private string _Code;
        /// <summary>
        /// Created once over _QuoteData in the constructor. Clear empties _QuoteData in place, so
        /// this wrapper stays valid.
        /// </summary>
        private Collection<QuoteUnitData> _QuoteDataWrapper;
        /// <summary>
        /// Scratch array of 128 slots, reused by every read of FullQuoteData.
        /// </summary>
        private string[] _fullquotedata;
        private List<QuoteUnitData> _QuoteData = new List<QuoteUnitData>();

        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }

        public Collection<QuoteUnitData> QuoteData
        {
            get { return _QuoteDataWrapper; }
        }

        /// <summary>
        /// Rebuilt on each read. All slots are blanked, slot 0 is set to Code, and each entry whose
        /// FieldId parses as an integer from 0 to 127 is written at that index, with later entries
        /// overwriting earlier ones. Example: Code X with entries (2, 10), (abc, q) and (200, z)
        /// gives slot 0 X, slot 2 10 and all other slots empty. The Collection wraps the shared
        /// array, so the next read also changes earlier results, and Add on it throws
        /// NotSupportedException.
        /// </summary>
        public Collection<string> FullQuoteData
        {
            get
            {
                for (int i = 0; i < _fullquotedata.Length; i++)
                {
                    _fullquotedata[i] = "";
                }
                _fullquotedata[0] = Code;
                for (int ctr = 0; ctr < QuoteData.Count; ctr++)
                {
                    int index;
                    if (!int.TryParse(QuoteData[ctr].FieldId, NumberStyles.Integer, CultureInfo.InvariantCulture, out index)
                        || index < 0 || index >= _fullquotedata.Length)
                    {
                        continue;
                    }
                    _fullquotedata[index] = QuoteData[ctr].FieldValue;
                }
                return new Collection<string>(_fullquotedata);
            }
        }

        public QuoteFrameData()
        {
            _QuoteDataWrapper = new Collection<QuoteUnitData>(_QuoteData);
            // Clear sets Code to an empty string, so a new frame starts with an empty Code rather
            // than null.
            Clear();
            _fullquotedata = new string[128];
        }

        public void Clear()
        {
            Code = "";
            _QuoteData.Clear();
        }

        public QuoteFrameData Clone()
        {
            QuoteFrameData data = new QuoteFrameData();
            data.Code = this.Code;
            for (int ctr = 0; ctr < this.QuoteData.Count; ctr++)
            {
                data.QuoteData.Add(new QuoteUnitData(this.QuoteData[ctr]));
            }
            for (int i = 0; i < this._fullquotedata.Length; i++)
            {
                data._fullquotedata[i] = this._fullquotedata[i];
            }

            return data;
        }
    }

    public class QuoteEventArgs : NewFrameEventArgs
    {
        private QuoteFrameData _quote;

        public QuoteEventArgs(IFramingData qdata)
            : base(qdata)
        {
            _quote = (QuoteFrameData)qdata;
        }

        public QuoteFrameData QuoteData
        {
            get { return _quote; }
            set { _quote = value; }
        }
    }
}
