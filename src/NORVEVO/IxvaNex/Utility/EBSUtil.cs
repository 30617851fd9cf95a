using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace NORVEVO.IxvaNex.Utility
{
    /// <summary>
    /// Small shared helpers: UI thread marshalling, number parsing and formatting, and timing.
    /// </summary>
    public static class EBSUtil
    {
        /// <summary>
        /// Runs the action on the control's thread without waiting; runs it at once when no
        /// marshalling is needed.
        /// </summary>
        public static void BInvoke(this Control control, Action action)
        {
            if (control.InvokeRequired) control.BeginInvoke(action);
            else action();
        }

        /// <summary>
        /// Runs the action on the control's thread and waits for it to finish.
        /// </summary>
        public static void SInvoke(Control control, Action action)
        {
            if (control.InvokeRequired) control.Invoke(action);
            else action();
        }

        /// <summary>
        /// "0x1F" is read as hex, anything else as decimal. Returns null when the text does not
        /// parse as a 32 bit unsigned value.
        /// </summary>
        public static uint? UInt32FromHexOrDec(this string text)
        {
            uint value;
            string trimmed = (text ?? "").Trim();
            bool ok = trimmed.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? uint.TryParse(trimmed.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value)
                : uint.TryParse(trimmed, NumberStyles.None, CultureInfo.InvariantCulture, out value);
            if (ok) return value;
            return null;
        }

        /// <summary>
        /// Two hex digits per byte, separated by spaces, e.g. "02 85 12 34 56 78 03".
        /// </summary>
        public static string printDataAsHexBytes(byte[] data)
        {
            return string.Join(" ", data.Select(b => b.ToString("X2")));
        }

        public static Color GetRandomColor(Random random)
        {
            return Color.FromArgb(random.Next(256), random.Next(256), random.Next(256));
        }

        /// <summary>
        /// Sleeps until the next whole multiple of intervalMS counted from anchor, so a loop that
        /// calls this keeps a steady beat however long each pass took.
        /// </summary>
        public static void WaitForInterval(int intervalMS, DateTime anchor)
        {
            double elapsed = (DateTime.Now - anchor).TotalMilliseconds;
            double wait = intervalMS - (elapsed % intervalMS);
            Thread.Sleep((int)Math.Ceiling(wait));
        }

        /// <summary>
        /// Accepts either "." or "," as the decimal separator, whatever the culture.
        /// </summary>
        public static double ToDoubleAnyDesimalSeperator(string text)
        {
            return double.Parse(text.Replace(',', '.'), CultureInfo.InvariantCulture);
        }
    }
}
