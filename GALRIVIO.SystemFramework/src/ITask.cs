using System;

namespace GALRIVIO.SystemFramework
{
    /// <summary>
    /// A task of the system: known by its code, hosted by the system it posts to.
    /// </summary>
    public interface ITask
    {
        int Code { get; }
        ISystemCall Host { get; set; }
    }

    /// <summary>
    /// A message exchanged between tasks, known by its code.
    /// </summary>
    public interface IMessage
    {
        int Code { get; }
    }

    /// <summary>
    /// The host's entry points that a task calls.
    /// </summary>
    public interface ISystemCall
    {
        IMessage PostMessage(ITask Sender, ITask Target, IMessage Message);
        IMessage SendQuery(ITask Sender, ITask Target, IMessage Query);
    }
}
