/*
 * Frames byte payloads for sending and rebuilds them from a stream fed one byte at a time.
 * CreateFrame writes the header 22, 16, 2, doubles each payload byte 16 and ends with 16, 3.
 * ProcessStream walks the same pattern through a state machine, collecting the payload in
 * RxBuffer. It raises OnReceive on a complete frame, or OnError on an unexpected byte after a 16.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Collections.Generic;

namespace GALRIVIO.SystemFramework
{
    /// <summary>
    /// Summary description for UdpFraming.
    /// </summary>
    public class UdpFraming
    {
        private enum frame_state
        {
            idle,
            sync,
            dle_start,
            receiving,
            dle_end
        }
        /// <summary>
        /// Starts at idle, the enum's default value.
        /// </summary>
        private frame_state state;

        List<byte> RxBuffer = new List<byte>();

        public event EventHandler<ReceivedEArgs> OnReceive;
        public event EventHandler<EventArgs> OnError;

        public void ResetStateMachine()
        {
            RxBuffer.Clear();
            state = frame_state.idle;
        }

        public bool ProcessStream(byte by)
        {
            switch (state)
            {
                case frame_state.idle:
                    // Bytes before a 22 are dropped, and a mismatch in sync or dle_start resets to
                    // idle. So 22, 22, 16, 2 is not a header: the second 22 causes a reset, and
                    // the following 16 and 2 are then ignored in idle.
                    if (by == 22)
                    {
                        state = frame_state.sync;
                    }
                    break;

                case frame_state.sync:
                    if (by == 16)
                    {
                        state = frame_state.dle_start;
                    }
                    else
                    {
                        ResetStateMachine();
                    }
                    break;

                case frame_state.dle_start:
                    if (by == 2)
                    {
                        state = frame_state.receiving;
                    }
                    else
                    {
                        ResetStateMachine();
                    }
                    break;

                case frame_state.receiving:
                    if (by == 16)
                    {
                        state = frame_state.dle_end;
                    }
                    else
                    {
                        RxBuffer.Add(by);
                    }
                    break;

                case frame_state.dle_end:
                    // Inside a frame, a 16 is never data on its own: 16, 16 gives one data byte
                    // 16, 16, 3 ends the frame, and 16 followed by anything else discards the
                    // buffer.
                    if (by == 16) //escape dle
                    {
                        RxBuffer.Add(by);
                        state = frame_state.receiving;
                    }
                    else if (by == 3) //end transmission
                    {
                        if (OnReceive != null)
                        {
                            // The event arguments copy RxBuffer into an array before the reset
                            // below clears it, so handlers keep the payload.
                            OnReceive(this, new ReceivedEArgs(RxBuffer));
                        }
                        ResetStateMachine();
                    }
                    else
                    {
                        if (OnError != null)
                        {
                            OnError(this, new EventArgs());
                        }
                        ResetStateMachine();
                    }
                    break;

                default:
                    ResetStateMachine();
                    break;
            }
            // Returns true for every byte; results reach callers only through the events.
            return true;
        }

        /// <summary>
        /// Method to create the udp datagram
        /// </summary>
        public byte[] CreateFrame(byte[] DataSent)
        {
            List<byte> frame = new List<byte>();
            //header
            frame.Add(22);
            frame.Add(16);
            frame.Add(2);

            //payload
            for (int i = 0; i < DataSent.Length; i++)
            {
                // For payload 5, 16, 7 the frame is 22, 16, 2, 5, 16, 16, 7, 16, 3, which
                // ProcessStream turns back into 5, 16, 7.
                if (DataSent[i] == 16)
                {
                    frame.Add(16);
                }
                frame.Add(DataSent[i]);
            }

            //tail
            frame.Add(16);
            frame.Add(3);

            return frame.ToArray();
        }//CreateFrame
    }//class
}//namespace
