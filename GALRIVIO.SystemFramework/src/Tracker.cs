using System;
using System.IO;
using System.Collections.Generic;

namespace GALRIVIO.SystemFramework
{
    /// <summary>
    /// One recorded processing step: a task code, its states before and after, the message fed in
    /// and the messages produced.
    /// </summary>
    public class Tracker
    {
        /// <summary>
        /// The task code in which "process" was performed
        /// </summary>
        public Int32 TaskCode;

        /// <summary>
        /// The state of the entry task before executing process()
        /// </summary>
        public Int32 StateBefore;

        /// <summary>
        /// The state of the entry task after executing process()
        /// </summary>
        public Int32 StateAfter;

        /// <summary>
        /// The message that will be processed by the entry task
        /// </summary>
        public AllMessage MessageFed;

        /// <summary>
        /// The message that was being process within process() (the content might be changed)
        /// </summary>
        public AllMessage[] MessageProduced;

        /// <summary>
        /// Construct a void tracker
        /// </summary>
        public Tracker()
        {
            //generic
            TaskCode = 0;
            // Field order here matches the stream order used by the factory and GetObjectData.
            StateBefore = 0;
            StateAfter = 0;
            MessageFed = null;
            MessageProduced = new AllMessage[0];
        }

        /// <summary>
        /// Reads a tracker in the layout written by GetObjectData: three Int32 values, the fed
        /// message, a count, then that many messages.
        /// </summary>
        public static Tracker TrackerFactoryMethod(Stream info)
        {
            //create a void tracker
            Tracker TrackerReturn = new Tracker();

            //construct a reader
            var br = new BinaryReader(info);

            //retrieve the 1st integer, the integer task code
            TrackerReturn.TaskCode = br.ReadInt32();

            //retrieve the 2nd integer, the state before
            TrackerReturn.StateBefore = br.ReadInt32();

            //retrieve the 3rd integer, the state after
            TrackerReturn.StateAfter = br.ReadInt32();

            //retrieve the contained message
            TrackerReturn.MessageFed = AllMessage.MessageFactoryExecute(info);

            //retrieve the produced message counts
            Int32 count = br.ReadInt32();
            // A negative count is rejected before any reading, rather than treated as zero.
            if (count < 0)
            {
                throw new InvalidDataException("Serialized message count is negative");
            }
            List<AllMessage> produced = new List<AllMessage>();
            for (Int32 i = 0; i < count; i++)
            {
                // An entry may be null when its message code is not registered; the stream
                // position is then left after that message's header only.
                produced.Add(AllMessage.MessageFactoryExecute(info));
            }
            TrackerReturn.MessageProduced = produced.ToArray();

            // Stream errors from BinaryReader, such as end of stream, pass through to the caller.
            return TrackerReturn;
        }
        /// <summary>
        /// Serialize
        /// </summary>
        /// <param name="info"></param>
        public void GetObjectData(Stream info)
        {
            //construct a writer
            var bw = new BinaryWriter(info);

            //write out the 1st integer as task code
            bw.Write(TaskCode);

            //write out the 2nd integer - state before
            bw.Write(StateBefore);

            //write out the 3rd integer - state after
            bw.Write(StateAfter);

            //calls message serialization
            MessageFed.GetObjectData(info);

            //write out message count
            bw.Write(MessageProduced.Length);

            // Each produced message is written in full, header included, matching the factory's
            // read.
            for (Int32 i = 0; i < MessageProduced.Length; i++)
            {
                MessageProduced[i].GetObjectData(info);
            }
        }

    }
}
