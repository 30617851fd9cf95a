using System.Collections.Generic;

namespace NORVEVO.IxvaNex.Com
{
    /// <summary>
    /// Serial transport contract for exchanges where the reply size is known in advance, as with
    /// the seven-byte register frames.
    /// </summary>
    public interface IBasicComIOFixedLen
    {
        //Commands
        /// <summary>
        /// Will try to open the IO control
        /// </summary>
        /// <returns>Returns true if it successfull, otherwise false</returns>
        bool Open();
        /// <summary>
        /// Will try to close the control
        /// </summary>
        bool Close(int waitTime = 1);

        /// <summary>
        /// By default both buffers are cleared before sending, so stale bytes cannot be taken for
        /// the next reply.
        /// </summary>
        bool WriteString(List<byte> sendBytes, bool clearTxBuffer = true, bool clearRxBuffer = true, int timeoutms = 50);

        /// <summary>
        /// Succeeds only when the requested count arrives within the timeout.
        /// </summary>
        bool ReadStringFixedSize(int numbBytes, out List<byte> receiveBytes, int timeoutms = 50);

        /// <summary>
        /// Combined send and fixed-size receive, used for one command and reply exchange.
        /// </summary>
        bool WriteStringReadStringFixedSize(List<byte> sendBytes, int numbBytesToReceive, out List<byte> receiveBytes, int timeoutms = 50);

        //Properties
        /// <summary>
        /// The "Name" of the component defined as the unique identifier of the type and id.
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Returns true if an id has been assigned to the control
        /// </summary>
        bool IsIdSet { get; }
        /// <summary>
        /// Returns true if any settings has been assigned to the control
        /// </summary>
        bool IsSettingsSet { get; }
        /// <summary>
        /// Returns true if the control has been opened successfull
        /// </summary>
        bool IsOpen { get; }
    }
}
