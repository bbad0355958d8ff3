/*
 * Defines the base message type: an ordered list of parameters, each with a name, a value and a
 * recorded type, plus a process-wide static list of prototype messages keyed by code. RegisterThis
 * puts a prototype into that list. MessageFactoryExecute later looks a prototype up by the code it
 * reads from a stream, builds a fresh instance through its parameterless constructor and fills the
 * parameters in the prototype's order. GetObjectData writes the code, the count and each value
 * with the same per-type encoding the reader expects, so both sides must list the same types in
 * the same positions. Clone and CopyParam copy values through the same type switch, giving arrays
 * and lists their own copies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using GALRIVIO.SystemFramework;


namespace GALRIVIO.SystemFramework
{
    /// <summary>
    /// Subclasses override Name, Code and Category, and need a public parameterless constructor for
    /// the factory and Clone to build them.
    /// </summary>
    public class AllMessage : IMessage
    {
        public const string MsgName = "GALRIVIO.SystemFramework.AllMessage";
        public const string MsgCategory = "System";
        /// <summary>
        /// The base code is 0. DeviceLoader sizes its produce and consume maps with MsgCodeSpan and
        /// indexes them by message code, so any code used there must lie from 0 to MsgCodeSpan
        /// minus 1.
        /// </summary>
        public const int MsgCode = 0;

        /// <summary>
        /// Message system is no limited to 4096
        /// </summary>
        public static Int32 MsgCodeSpan = 4096;
        /// <summary>
        /// Scratch values read by TestCollision, TestExist and TestByCode, since List.Find and
        /// Exists pass the predicate only the element. RegisterThis and MessageFactoryExecute both
        /// assign them just before each search.
        /// </summary>
        static Int32 MsgCodeTested = 0;
        static Type MsgTypeTested = null;
        /// <summary>
        /// Returns the live list rather than a copy, so callers see and can change the registered
        /// prototypes.
        /// </summary>
        public static List<IMessage> MessagesRepositories
        {
            get
            {
                return _MessagesRepositories;
            }
        }
        /// <summary>
        /// These empty signature and argument arrays select and invoke a type's public
        /// parameterless constructor in the factory and in Clone.
        /// </summary>
        static Type[] TypeSignature = new Type[0];
        static Object[] ParamSignature = new Object[0];

        /// <summary>
        /// Mandatory static repository for all messages
        /// </summary>
        static List<IMessage> _MessagesRepositories = new List<IMessage>();

        /// <summary>
        /// When true, the factory prints to the console the index and value of each string
        /// parameter and the index of each DateTime parameter as it reads them.
        /// </summary>
        static bool debugMessageFactoryExecute = false;

        /// <summary>
        /// Collision happens when codes are the same but types are different
        /// </summary>
        /// <param name="A"></param>
        /// <returns></returns>
        private static bool TestCollision(IMessage A)
        {
            // Types are compared by their ToString names, so two distinct Type objects with the
            // same full name are not a collision here, while TestExist still treats them as
            // different.
            if (A.Code == MsgCodeTested && MsgTypeTested.ToString() != A.GetType().ToString())
            {
                return true;
            }
            return false;
        }//TestCollision

        /// <summary>
        /// True Existing means code and type are both the same
        /// </summary>
        /// <param name="A"></param>
        /// <returns></returns>
        private static bool TestExist(IMessage A)
        {
            if (A.Code == MsgCodeTested && A.GetType() == MsgTypeTested)
            {
                return true;
            }
            return false;
        }//TestExist

        /// <summary>
        /// Instance by code makes sense, only for those operations 
        /// for which they behave (mostly) the same
        /// </summary>
        /// <param name="A"></param>
        /// <returns></returns>
        private static bool TestByCode(IMessage A)
        {
            // Matches on code alone, so the factory takes the first registered prototype with the
            // code it read, whatever that prototype's type is.
            if (A.Code == MsgCodeTested)
            {
                return true;
            }
            return false;
        }//TestByCode

        /// <summary>
        /// _Handled and _Sender are only held for callers; serialization, Clone and CopyParam never
        /// touch them.
        /// </summary>
        protected Int32 _Handled;
        protected ITask _Sender;
        /// <summary>
        /// The three lists run in parallel: index i of each holds the value, name and recorded type
        /// of parameter i, and serialization walks them in that order.
        /// </summary>
        protected List<Object> _Params = new List<object>(8);
        protected List<String> _Names = new List<string>(8);
        protected List<Type> _Types = new List<Type>(8);

        /// <summary>
        /// Constructor calls when message object is create 
        /// (i.e., not for dump & reload)
        /// </summary>
        /// <param name="Code"></param>
        /// <param name="Name"></param>
        /// <param name="Category"></param>
        /// <param name="MsgType"></param>
        public AllMessage(Int32 Code, String Name, String Category, Type MsgType)
        {
        }

        /// <summary>
        /// Must implement dynamically creating something out of serilization
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        static public AllMessage MessageFactoryExecute(Stream info)
        {
            //construct a reader
            var br = new BinaryReader(info);

            //retrieve the 1st integer, this is the message code
            MsgCodeTested = br.ReadInt32();

            //the 2nd integer is the parameter count.
            Int32 Param_count = br.ReadInt32();

            //this message is supposed to be present
            IMessage MessageFound = _MessagesRepositories.Find(TestByCode);
            // The code and count (eight bytes) are already consumed at this point. An unregistered
            // code returns null and leaves the rest of that message unread in the stream.
            if (MessageFound == null)
            {
                return null;
            }
            //else instantiate the object that contains the template
            AllMessage MsgTemplateInstance = null;

            Type Type_MsgTemplate = MessageFound.GetType();
            // A prototype type without a public parameterless constructor also yields null.
            ConstructorInfo CI = Type_MsgTemplate.GetConstructor(TypeSignature);
            if (CI == null)
            {
                return null;
            }
            else
            {
                //it has constructor
                MsgTemplateInstance = (AllMessage)CI.Invoke(ParamSignature);

                // The new instance's constructor must already have built its parameter list,
                // because its count and ParamTypes, not the stream, decide how many values follow
                // and how each is read. For example, a template of Int32 then String reads four
                // bytes and then a length-prefixed string.
                if (MsgTemplateInstance.Params.Length != Param_count)
                {
                    //serialized parameter is different than its prototype
                    throw new InvalidDataException("Serialized param is not the same as its prototype");
                }
                else
                {
                    //next we have to read in all params
                    //the sequence is based on the def order
                    for (Int32 i = 0; i < MsgTemplateInstance.Params.Length; i++)
                    {
                        //test type and consequently perform different retrieving action
                        String ParamType = MsgTemplateInstance.ParamTypes[i].ToString();
                        // Types are matched by name. A template type outside these branches reads
                        // nothing and keeps whatever value its constructor set, so the writer must
                        // also have written nothing for it.
                        if (ParamType == typeof(SByte).ToString())
                        {
                            MsgTemplateInstance._Params[i] = br.ReadSByte();
                        }
                        else if (ParamType == typeof(Int16).ToString())
                        {
                            MsgTemplateInstance._Params[i] = br.ReadInt16();
                        }
                        else if (ParamType == typeof(Int32).ToString())
                        {
                            MsgTemplateInstance._Params[i] = br.ReadInt32();
                        }
                        else if (ParamType == typeof(Int64).ToString())
                        {
                            MsgTemplateInstance._Params[i] = br.ReadInt64();
                        }
                        else if (ParamType == typeof(Byte).ToString())
                        {
                            MsgTemplateInstance._Params[i] = br.ReadByte();
                        }
                        else if (ParamType == typeof(UInt16).ToString())
                        {
                            MsgTemplateInstance._Params[i] = br.ReadUInt16();
                        }
                        else if (ParamType == typeof(UInt32).ToString())
                        {
                            MsgTemplateInstance._Params[i] = br.ReadUInt32();
                        }
                        else if (ParamType == typeof(UInt64).ToString())
                        {
                            MsgTemplateInstance._Params[i] = br.ReadUInt64();
                        }
                        else if (ParamType == typeof(String).ToString())
                        {
                            if (debugMessageFactoryExecute)
                                System.Console.WriteLine("Dumped AllMessage: param ke " + i.ToString());

                            // BinaryReader.ReadString expects the length prefix that
                            // BinaryWriter.Write(String) puts in front of the characters.
                            MsgTemplateInstance._Params[i] = br.ReadString();

                            if (debugMessageFactoryExecute)
                                System.Console.WriteLine("   Typed string = " + (String)MsgTemplateInstance._Params[i]);
                        }
                        else if (ParamType == typeof(DateTime).ToString())
                        {
                            if (debugMessageFactoryExecute)
                                System.Console.WriteLine("Dumped AllMessage: param ke " + i.ToString());

                            // The clock helper reads from the underlying stream itself rather than
                            // through br, mirroring GetObjectData, which writes it into the same
                            // stream between writer calls.
                            MsgTemplateInstance._Params[i] = stClockBytes.FactoryExecute(info).ToDateTimeObject();
                        }
                        else if (ParamType == typeof(Boolean).ToString())
                        {
                            MsgTemplateInstance._Params[i] = br.ReadBoolean();
                        }
                        else if (ParamType == typeof(cGalrivioData).ToString())
                        {
                            // Same byte layout as the Byte[] case: a four-byte length, then that
                            // many single bytes, copied into a new container of that size.
                            Int32 Length = ReadLength(br);
                            List<Byte> bytes = new List<Byte>();

                            for (Int32 j = 0; j < Length; j++)
                            {
                                bytes.Add(br.ReadByte());
                            }
                            cGalrivioData dataGalrivio = new cGalrivioData(bytes.Count);
                            for (Int32 j = 0; j < bytes.Count; j++)
                            {
                                dataGalrivio[j] = bytes[j];
                            }
                            MsgTemplateInstance._Params[i] = dataGalrivio;
                        }
                        else if (ParamType == typeof(Byte[]).ToString())
                        {
                            Int32 Length = ReadLength(br);
                            List<Byte> data = new List<Byte>();

                            for (Int32 j = 0; j < Length; j++)
                            {
                                data.Add(br.ReadByte());
                            }
                            MsgTemplateInstance._Params[i] = data.ToArray();
                        }
                        else if (ParamType == typeof(Int32[]).ToString())
                        {
                            // Each element is a four-byte Int32, so a length of 3 consumes 12
                            // bytes after the prefix.
                            Int32 Length = ReadLength(br);
                            List<Int32> data = new List<Int32>();

                            for (Int32 j = 0; j < Length; j++)
                            {
                                data.Add(br.ReadInt32());
                            }
                            MsgTemplateInstance._Params[i] = data.ToArray();
                        }
                        else if (ParamType == typeof(List<Int64>).ToString())
                        {
                            List<Int64> dataList = new List<Int64>();
                            // The count is read directly rather than through ReadLength; the
                            // writer sends it as a UInt32, which has the same four-byte layout.
                            Int32 Length = br.ReadInt32();
                            for (Int32 j = 0; j < Length; j++)
                            {
                                dataList.Add(br.ReadInt64());
                            }
                            MsgTemplateInstance._Params[i] = dataList;
                        }
                    }//for - params
                }
            }//read message

            // The parameter names and types of the returned instance come from its constructor;
            // only the values come from the stream.
            return MsgTemplateInstance;
        }

        private static Int32 ReadLength(BinaryReader br)
        {
            Int32 Length = br.ReadInt32();
            // Lengths are written as UInt32. Read back as Int32, a value above Int32.MaxValue
            // comes out negative, and it is rejected here before it can size a loop.
            if (Length < 0)
            {
                throw new InvalidDataException("Serialized param has a negative length");
            }
            return Length;
        }

        /// <summary>
        /// Serialize
        /// </summary>
        /// <param name="info"></param>
        public void GetObjectData(Stream info)
        {
            //construct a writer
            var bw = new BinaryWriter(info);

            //write out the 1st integer as message code
            bw.Write(Code);

            //write out the 2nd integer as the param count
            bw.Write(_Params.Count);

            //write parameter values
            for (Int32 i = 0; i < _Params.Count; i++)
            {
                //test type and consequently perform different dump action
                String ParamType = _Types[i].ToString();
                // The header holds Code from the runtime type's override and the parameter count,
                // then the values follow in list order. A message with code 26 and one Int32
                // parameter of 7 becomes 26, 1, 7, each as four little-endian bytes. Each cast
                // assumes the stored value still has the type recorded for it.
                if (ParamType == typeof(SByte).ToString())
                {
                    bw.Write((SByte)_Params[i]);
                }
                else if (ParamType == typeof(Int16).ToString())
                {
                    bw.Write((Int16)_Params[i]);
                }
                else if (ParamType == typeof(Int32).ToString())
                {
                    bw.Write((Int32)_Params[i]);
                }
                else if (ParamType == typeof(Int64).ToString())
                {
                    bw.Write((Int64)_Params[i]);
                }
                else if (ParamType == typeof(Byte).ToString())
                {
                    bw.Write((Byte)_Params[i]);
                }
                else if (ParamType == typeof(UInt16).ToString())
                {
                    bw.Write((UInt16)_Params[i]);
                }
                else if (ParamType == typeof(UInt32).ToString())
                {
                    bw.Write((UInt32)_Params[i]);
                }
                else if (ParamType == typeof(UInt64).ToString())
                {
                    bw.Write((UInt64)_Params[i]);
                }
                else if (ParamType == typeof(String).ToString())
                {
                    bw.Write((String)_Params[i]);
                }
                else if (ParamType == typeof(DateTime).ToString())
                {
                    // The DateTime goes through the clock helper, which writes into the stream
                    // itself rather than through bw.
                    stClockBytes temp = stClockBytes.FromDateTimeObject((DateTime)_Params[i]);
                    temp.GetObjectData(info);
                }
                else if (ParamType == typeof(Boolean).ToString())
                {
                    bw.Write((Boolean)_Params[i]);
                }
                else if (ParamType == typeof(cGalrivioData).ToString())
                {
                    cGalrivioData dataGalrivio = (cGalrivioData)_Params[i];
                    // The length is written as UInt32 and read back as Int32 by ReadLength; both
                    // take four bytes.
                    bw.Write((UInt32)(dataGalrivio.Length));
                    for (Int32 j = 0; j < dataGalrivio.Length; j++)
                    {
                        bw.Write(dataGalrivio[j]);
                    }
                }
                else if (ParamType == typeof(Byte[]).ToString())
                {
                    Byte[] data = (Byte[])_Params[i];
                    bw.Write((UInt32)(data.Length));
                    for (Int32 j = 0; j < data.Length; j++)
                    {
                        bw.Write(data[j]);
                    }
                }
                else if (ParamType == typeof(Int32[]).ToString())
                {
                    Int32[] data = (Int32[])_Params[i];
                    bw.Write((UInt32)(data.Length));
                    for (Int32 j = 0; j < data.Length; j++)
                    {
                        bw.Write(data[j]);
                    }
                }
                else if (ParamType == typeof(List<Int64>).ToString())
                {
                    List<Int64> dataList = (List<Int64>)_Params[i];
                    bw.Write((UInt32)(dataList.Count));
                    for (Int32 j = 0; j < dataList.Count; j++)
                    {
                        bw.Write(dataList[j]);
                    }
                }
            }//params
        }

        /// <summary>
        /// Serialize
        /// </summary>
        /// <param name="info"></param>
        public void GetObjectDataNaked(Stream info)
        {
            //construct a writer
            var bw = new BinaryWriter(info);

            //write parameter values
            for (Int32 i = 0; i < _Params.Count; i++)
            {
                //test type and consequently perform different dump action
                String ParamType = _Types[i].ToString();
                // Uses the same per-type encoding as GetObjectData but writes no code or count
                // header, so this output cannot be handed to MessageFactoryExecute, which expects
                // those two integers first.
                if (ParamType == typeof(SByte).ToString())
                {
                    bw.Write((SByte)_Params[i]);
                }
                else if (ParamType == typeof(Int16).ToString())
                {
                    bw.Write((Int16)_Params[i]);
                }
                else if (ParamType == typeof(Int32).ToString())
                {
                    bw.Write((Int32)_Params[i]);
                }
                else if (ParamType == typeof(Int64).ToString())
                {
                    bw.Write((Int64)_Params[i]);
                }
                else if (ParamType == typeof(Byte).ToString())
                {
                    bw.Write((Byte)_Params[i]);
                }
                else if (ParamType == typeof(UInt16).ToString())
                {
                    bw.Write((UInt16)_Params[i]);
                }
                else if (ParamType == typeof(UInt32).ToString())
                {
                    bw.Write((UInt32)_Params[i]);
                }
                else if (ParamType == typeof(UInt64).ToString())
                {
                    bw.Write((UInt64)_Params[i]);
                }
                else if (ParamType == typeof(String).ToString())
                {
                    bw.Write((String)_Params[i]);
                }
                else if (ParamType == typeof(DateTime).ToString())
                {
                    stClockBytes temp = stClockBytes.FromDateTimeObject((DateTime)_Params[i]);
                    temp.GetObjectData(info);
                }
                else if (ParamType == typeof(Boolean).ToString())
                {
                    bw.Write((Boolean)_Params[i]);
                }
                else if (ParamType == typeof(cGalrivioData).ToString())
                {
                    cGalrivioData dataGalrivio = (cGalrivioData)_Params[i];
                    bw.Write((UInt32)(dataGalrivio.Length));
                    for (Int32 j = 0; j < dataGalrivio.Length; j++)
                    {
                        bw.Write(dataGalrivio[j]);
                    }
                }
                else if (ParamType == typeof(Byte[]).ToString())
                {
                    Byte[] data = (Byte[])_Params[i];
                    bw.Write((UInt32)(data.Length));
                    for (Int32 j = 0; j < data.Length; j++)
                    {
                        bw.Write(data[j]);
                    }
                }
                else if (ParamType == typeof(Int32[]).ToString())
                {
                    Int32[] data = (Int32[])_Params[i];
                    bw.Write((UInt32)(data.Length));
                    for (Int32 j = 0; j < data.Length; j++)
                    {
                        bw.Write(data[j]);
                    }
                }
                else if (ParamType == typeof(List<Int64>).ToString())
                {
                    List<Int64> dataList = (List<Int64>)_Params[i];
                    bw.Write((UInt32)(dataList.Count));
                    for (Int32 j = 0; j < dataList.Count; j++)
                    {
                        bw.Write(dataList[j]);
                    }
                }
            }//params
        }

        //clone the message into a new object
        public static AllMessage Clone(AllMessage Source)
        {
            // Any failure is caught and returned as null. Examples are a type without a
            // parameterless constructor, or a new instance whose constructor built fewer
            // parameters than Source holds.
            try
            {
                //get constructor 
                AllMessage Destination = (AllMessage)Source.GetType().GetConstructor(TypeSignature).Invoke(ParamSignature);
                // Copies by index into the list that the new instance's constructor built, so its
                // names and recorded types come from that constructor, not from Source.
                for (Int32 i = 0; i < Source.ParamTypes.Length; i++)
                {
                    //test type and consequently perform different copy action
                    String ParamType = Source.ParamTypes[i].ToString();
                    // Boxed primitives, strings and DateTime cannot be changed through the shared
                    // reference, so plain assignment is enough for these branches.
                    if (ParamType == typeof(SByte).ToString())
                    {
                        Destination._Params[i] = Source._Params[i];
                    }
                    else if (ParamType == typeof(Int16).ToString())
                    {
                        Destination._Params[i] = Source._Params[i];
                    }
                    else if (ParamType == typeof(Int32).ToString())
                    {
                        Destination._Params[i] = Source._Params[i];
                    }
                    else if (ParamType == typeof(Int64).ToString())
                    {
                        Destination._Params[i] = Source._Params[i];
                    }
                    else if (ParamType == typeof(Byte).ToString())
                    {
                        Destination._Params[i] = Source._Params[i];
                    }
                    else if (ParamType == typeof(UInt16).ToString())
                    {
                        Destination._Params[i] = Source._Params[i];
                    }
                    else if (ParamType == typeof(UInt32).ToString())
                    {
                        Destination._Params[i] = Source._Params[i];
                    }
                    else if (ParamType == typeof(UInt64).ToString())
                    {
                        Destination._Params[i] = Source._Params[i];
                    }
                    else if (ParamType == typeof(String).ToString())
                    {
                        Destination._Params[i] = Source._Params[i];
                    }
                    else if (ParamType == typeof(DateTime).ToString())
                    {
                        Destination._Params[i] = Source._Params[i];
                    }
                    else if (ParamType == typeof(Boolean).ToString())
                    {
                        Destination._Params[i] = Source._Params[i];
                    }
                    else if (ParamType == typeof(cGalrivioData).ToString())
                    {
                        // Uses the type's own Clone rather than assigning the same reference.
                        Destination._Params[i] = ((cGalrivioData)Source._Params[i]).Clone();
                    }
                    else if (ParamType == typeof(Byte[]).ToString())
                    {
                        // A new array of equal length receives the elements, so changing one
                        // message's array leaves the other unchanged.
                        Byte[] param = new Byte[((Byte[])Source._Params[i]).Length];
                        Array.Copy((Byte[])Source._Params[i], param, param.Length);
                        Destination._Params[i] = param;
                    }
                    else if (ParamType == typeof(Int32[]).ToString())
                    {
                        Int32[] param = new Int32[((Int32[])Source._Params[i]).Length];
                        Array.Copy((Int32[])Source._Params[i], param, param.Length);
                        Destination._Params[i] = param;
                    }
                    else if (ParamType == typeof(List<Int64>).ToString())
                    {
                        // A new list receives all of Source's values, so the two messages hold
                        // separate lists.
                        List<Int64> dataList = new List<Int64>();
                        List<Int64> paraList = (List<Int64>)Source._Params[i];

                        dataList.InsertRange(0, paraList);

                        Destination._Params[i] = dataList;
                    }
                }//for
                return Destination;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns false without copying when the counts differ. Otherwise it copies like Clone
        /// into the existing Destination, but unlike Clone it lets exceptions from the casts
        /// propagate.
        /// </summary>
        public static Boolean CopyParam(AllMessage Source, ref AllMessage Destination)
        {
            if (Source.Params.Length != Destination.Params.Length)
                return false;

            for (Int32 i = 0; i < Source.ParamTypes.Length; i++)
            {
                //test type and consequently perform different copy action
                String ParamType = Source.ParamTypes[i].ToString();
                if (ParamType == typeof(SByte).ToString())
                {
                    Destination._Params[i] = Source._Params[i];
                }
                else if (ParamType == typeof(Int16).ToString())
                {
                    Destination._Params[i] = Source._Params[i];
                }
                else if (ParamType == typeof(Int32).ToString())
                {
                    Destination._Params[i] = Source._Params[i];
                }
                else if (ParamType == typeof(Int64).ToString())
                {
                    Destination._Params[i] = Source._Params[i];
                }
                else if (ParamType == typeof(Byte).ToString())
                {
                    Destination._Params[i] = Source._Params[i];
                }
                else if (ParamType == typeof(UInt16).ToString())
                {
                    Destination._Params[i] = Source._Params[i];
                }
                else if (ParamType == typeof(UInt32).ToString())
                {
                    Destination._Params[i] = Source._Params[i];
                }
                else if (ParamType == typeof(UInt64).ToString())
                {
                    Destination._Params[i] = Source._Params[i];
                }
                else if (ParamType == typeof(String).ToString())
                {
                    Destination._Params[i] = Source._Params[i];
                }
                else if (ParamType == typeof(DateTime).ToString())
                {
                    Destination._Params[i] = Source._Params[i];
                }
                else if (ParamType == typeof(Boolean).ToString())
                {
                    Destination._Params[i] = Source._Params[i];
                }
                else if (ParamType == typeof(cGalrivioData).ToString())
                {
                    Destination._Params[i] = ((cGalrivioData)Source._Params[i]).Clone();
                }
                else if (ParamType == typeof(Byte[]).ToString())
                {
                    Byte[] param = new Byte[((Byte[])Source._Params[i]).Length];
                    Array.Copy((Byte[])Source._Params[i], param, param.Length);
                    Destination._Params[i] = param;
                }
                else if (ParamType == typeof(Int32[]).ToString())
                {
                    Int32[] param = new Int32[((Int32[])Source._Params[i]).Length];
                    Array.Copy((Int32[])Source._Params[i], param, param.Length);
                    Destination._Params[i] = param;
                }
                else if (ParamType == typeof(List<Int64>).ToString())
                {
                    List<Int64> dataList = new List<Int64>();
                    List<Int64> paraList = (List<Int64>)Source._Params[i];

                    dataList.Clear();
                    dataList.InsertRange(0, paraList);

                    Destination._Params[i] = dataList;
                }
            }//for
            return true;
        }

        /// <summary>
        /// Register the message into the static repository
        /// </summary>
        public void RegisterThis()
        {
            //cache the code
            MsgCodeTested = Code;
            //cache the type
            MsgTypeTested = this.GetType();
            //to check any code collision
            IMessage ExistingMessage = _MessagesRepositories.Find(TestCollision);
            // A collision means the same code under a different type name. The text shows the code
            // as four hex digits, so code 26 prints as 001a.
            if (ExistingMessage != null)
            {
                throw new Exception("Duplicate message declaration on code:" + MsgCodeTested.ToString("x4") +
                    " between " + ExistingMessage.GetType().ToString() + " and " + MsgTypeTested.ToString());
            }

            //Register the message only when the declaration doesnt exist
            if (!_MessagesRepositories.Exists(TestExist))
            {
                // Reached only when no entry with the same code and type exists, so registering
                // another instance of a registered type keeps the first one as the prototype.
                _MessagesRepositories.Add(this);
            }
        }//RegisterThis

        /// <summary>
        /// The message store the enumeration of the message code
        /// </summary>
        public virtual string Name
        {
            // The base values are the constants above; subclasses override these properties to
            // give their own.
            get { return MsgName; }
        }

        public virtual int Code
        {
            get { return MsgCode; }
        }

        public virtual string Category
        {
            get { return MsgCategory; }
        }

        public virtual Object[] Params
        {
            // ToArray builds a new array on each call, so assigning into the result does not
            // change the message; SetParam does.
            get { return _Params.ToArray(); }
        }

        /// <param name="name"></param>
        /// <returns></returns>
        public virtual Object GetParam(String name)
        {
            // A linear search that returns the first match; a missing name and a stored null both
            // give null.
            for (Int32 i = 0; i < _Names.Count; i++)
            {
                if (_Names[i] == name)
                {
                    return _Params[i];
                }
            }
            return null;
        }

        /// <param name="name"></param>
        /// <param name="value"></param>
        public void SetParam(String name, Object value)
        {
            // An existing name only has its value replaced and keeps the type recorded when it was
            // first added. A new name is appended to all three lists, with Object recorded for a
            // null value.
            for (Int32 i = 0; i < _Names.Count; i++)
            {
                if (_Names[i] == name)
                {
                    _Params[i] = value;
                    return;
                }
            }
            _Names.Add(name);
            _Params.Add(value);
            if (value == null)
            {
                _Types.Add(typeof(Object));
            }
            else
            {
                _Types.Add(value.GetType());
            }
        }

        /// <param name="index"></param>
        /// <param name="value"></param>
        public void SetParam(Int32 index, Object value)
        {
            // Pads every list with unnamed null entries of type Object until the index exists.
            // With two parameters and index 4, entries 2, 3 and 4 are added. A negative index adds
            // nothing, and the assignment below throws.
            while (_Params.Count < index + 1)
            {
                _Names.Add("");
                _Params.Add(null);
                _Types.Add(typeof(Object));
            }

            _Params[index] = value;

            if (value == null)
            {
                _Types[index] = typeof(Object);
            }
            else
            {
                // Unlike the by-name overload, this one records the type again on every call, and
                // that type decides how serialization writes the value.
                _Types[index] = value.GetType();
            }
        }

        public virtual String[] ParamNames
        {
            get { return _Names.ToArray(); }
        }

        /// <summary>
        /// Returns a copy of the recorded types; the factory, Clone and CopyParam read a message's
        /// layout from here.
        /// </summary>
        public virtual Type[] ParamTypes
        {
            get { return _Types.ToArray(); }
        }


        public virtual Int32 Handled
        {
            get { return _Handled; }
            set { _Handled = value; }
        }

        public virtual ITask Sender
        {
            get { return _Sender; }
            set { _Sender = value; }
        }
    }//Class GALRIVIO-SystemFramework::AllMessages

}//Namespace GALRIVIO-SystemFramework
