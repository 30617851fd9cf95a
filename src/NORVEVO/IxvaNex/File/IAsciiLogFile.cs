/*
 * Defines a log file that takes column headers, then rows of values, and raises events when it
 * opens and closes. The headers can be plain strings or IHasHeader objects, and the values can be
 * IHasToString or IHasToDouble objects.
 */
using System;
using NORVEVO.IxvaNex.Utility;

namespace NORVEVO.IxvaNex.File
{
    public delegate void FileEventHandler(object sender, fileEventArguments e);
    public interface IAsciiLogFile
    {
        //Commands

        void SetColumnHeaders(string[] columnHeaders, string timeColumnHeader = null, string commentHeaderText = null);
        /// <summary>
        /// This overload names the columns from objects that expose a Header string instead of from
        /// raw text.
        /// </summary>
        void SetColumnHeaders(IHasHeader[] columnHeaders, string timeColumnHeader = null, string commentHeaderText = null);
        void ForceCloseFile();
        bool WriteValues(IHasToString[] Values, DateTime? timeStamp = null, string comment = null);
        /// <summary>
        /// This numeric overload takes an optional timeStamp and comment, and either may be left
        /// null.
        /// </summary>
        bool WriteValues(IHasToDouble[] Values, DateTime? timeStamp = null, string comment = null);


        //Properties
        string CorePath { get; set; }
        string CoreFileName { get; set; }
        int MaxTimeSeconds { get; set; }
        int MaxSizeBytes { get; set; }
        string FileHeader { get; set; }


        //Events

        event FileEventHandler FileOpenedEvent;
        event FileEventHandler FileClosedEvent;
    }
}
