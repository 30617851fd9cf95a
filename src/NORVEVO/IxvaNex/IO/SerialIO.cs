/*
 * Wraps one SerialPort. Callers set Name and setSerialSettings, then Open, and then exchange bytes
 * with WriteString and ReadStringFixedSize, or with both in one call. The open, close, write and
 * read methods catch any exception from the port and report failure as false instead of throwing.
 * IsIdSet and IsSettingsSet only record that Name and the settings were set at least once, and
 * Open does not check them.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using NORVEVO.IxvaNex.Com;

namespace NORVEVO.IxvaNex.IO
{
    /// <summary>
    /// Fixed-length exchanges over a serial port. Name is the port name; the settings are given
    /// once before Open.
    /// </summary>
    public class SerialIO : IBasicComIOFixedLen
    {
        private SerialPort port = new SerialPort();

        public string Name
        {
            get { return port.PortName; }
            set
            {
                port.PortName = value;
                IsIdSet = true;
            }
        }

        public bool IsIdSet { get; private set; }

        public bool IsSettingsSet { get; private set; }

        public bool IsOpen
        {
            get { return port.IsOpen; }
        }

        public void setSerialSettings(int baudRate, int dataBits, StopBits stopBits, Parity parity, Handshake handshake)
        {
            port.BaudRate = baudRate;
            port.DataBits = dataBits;
            port.StopBits = stopBits;
            port.Parity = parity;
            port.Handshake = handshake;
            IsSettingsSet = true;
        }

        /// <summary>
        /// Opening a port that is already open succeeds without reopening it.
        /// </summary>
        public bool Open()
        {
            if (port.IsOpen) return true;
            try
            {
                port.Open();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sleeps waitTime milliseconds after closing, 1 by default. If Close throws, the sleep is
        /// skipped and false is returned.
        /// </summary>
        public bool Close(int waitTime = 1)
        {
            try
            {
                port.Close();
                System.Threading.Thread.Sleep(waitTime);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool WriteString(List<byte> sendBytes, bool clearTxBuffer = true, bool clearRxBuffer = true, int timeoutms = 50)
        {
            try
            {
                // Clearing both buffers by default keeps stale bytes from an earlier reply from
                // being read as part of the answer to this write.
                if (clearTxBuffer) port.DiscardOutBuffer();
                if (clearRxBuffer) port.DiscardInBuffer();
                port.WriteTimeout = timeoutms;
                port.Write(sendBytes.ToArray(), 0, sendBytes.Count);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Collects bytes until numbBytes have come or the timeout has run out; receiveBytes holds
        /// whatever came.
        /// </summary>
        public bool ReadStringFixedSize(int numbBytes, out List<byte> receiveBytes, int timeoutms = 50)
        {
            byte[] buffer = new byte[numbBytes];
            int count = 0;
            DateTime deadline = DateTime.Now.AddMilliseconds(timeoutms);
            try
            {
                while (count < numbBytes)
                {
                    // The remaining time is worked out again on each pass, so a reply that comes
                    // in pieces still ends within timeoutms in total. For example, with 50 ms, if
                    // 3 of 8 bytes come after 20 ms, the next Read gets 30 ms. A Read timeout
                    // throws, and the empty catch ends the loop.
                    int remaining = (int)(deadline - DateTime.Now).TotalMilliseconds;
                    if (remaining <= 0) break;
                    port.ReadTimeout = remaining;
                    count += port.Read(buffer, count, numbBytes - count);
                }
            }
            catch
            {
            }
            receiveBytes = new List<byte>(buffer);
            // The unread tail is removed so the list holds only the bytes received. For example, 5
            // of 8 bytes gives a 5 byte list and a false result.
            receiveBytes.RemoveRange(count, numbBytes - count);
            return count == numbBytes;
        }

        public bool WriteStringReadStringFixedSize(List<byte> sendBytes, int numbBytesToReceive, out List<byte> receiveBytes, int timeoutms = 50)
        {
            // The write always clears both buffers and uses the default 50 ms write timeout, so
            // timeoutms here applies only to the read. A failed write returns an empty list
            // without reading.
            if (!WriteString(sendBytes))
            {
                receiveBytes = new List<byte>();
                return false;
            }
            return ReadStringFixedSize(numbBytesToReceive, out receiveBytes, timeoutms);
        }
    }
}
