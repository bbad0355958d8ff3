using System;
using System.Collections.ObjectModel;

namespace TALRANIA.ProtocolFraming
{
    /// <summary>
    /// Interface that defines some common behaviour and contract for all
    /// Framing classes (like the IqpFraming or the Administrator Framing).
    /// <para>
    /// To make it easier to retrieve the actual types in the methods a generic object
    /// will be used that should contain the framing type.
    /// </para>
    /// </summary>
    public interface IFraming
    {
        /// <summary>
        /// Method to initialise the state machine to its idle status.
        /// </summary>
        void InitStateMachine();
        /// <summary>
        /// Method to reset the state machine. 
        /// (Usually called when a new packet could be found)
        /// </summary>
        void ResetStateMachine();
        /// <summary>
        /// Processes the stream of data.
        /// </summary>
        /// <param name="dataByte">Character of the stream to process</param>
        /// <returns>True when the character has been processed</returns>
        bool ProcessStream(char dataByte);
        /// <summary>
        /// Create a frame
        /// </summary>
        /// <param name="frameData">Frame data to create</param>
        /// <returns>String of the input parameters</returns>
        string CreateFrame(IFramingData frameData);
        /// <summary>
        /// Create a frame
        /// </summary>
        /// <param name="frameData">Frame data to create</param>
        /// <returns>Byte[] version of the input parameters</returns>
        byte[] CreateFrame(IFramingData frameData, int dummy);
        /// <summary>
        /// Event that should be raised when for example a new Quote arrives.
        /// </summary>
        event EventHandler<NewFrameEventArgs> OnNewFrame;
        /// <summary>
        /// Points to the underlying framing data object
        /// </summary>
        IFramingData FramingData
        {
            // An implementation can return null when it has no single data object. The
            // administrator framing always does.
            get;
            set;
        }
        /// <summary>
        /// Collection of IFraming (child) classes that should receive a 
        /// copy of each data unit that is sent to it.
        /// </summary>
        Collection<IFraming> ChildFramings
        {
            // This can be null. A caller must check before iterating.
            get;
        }
    }

    /// <summary>
    /// Placeholder interface that makes every data object can be typed
    /// the same in framing classes.
    /// </summary>
    public interface IFramingData
    {
        /// <summary>
        /// Clear the message data contents.
        /// </summary>
        void Clear();
    }
}
