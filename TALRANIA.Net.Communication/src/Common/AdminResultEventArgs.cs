/*
 * Carries no data; OnLogOnReplied raises it only to signal a log-on reply.
 */
using System;

namespace TALRANIA.Net.Common
{
    public class AdminResultEventArgs : EventArgs
    {
    }
}
