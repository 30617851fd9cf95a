/*
 * Event data carrying the path of the log file just opened or closed.
 */
using System;

namespace NORVEVO.IxvaNex.File
{
    public class fileEventArguments : EventArgs
    {
        public string filePath;

        public fileEventArguments(string filePath)
        {
            this.filePath = filePath;
        }
    }
}
