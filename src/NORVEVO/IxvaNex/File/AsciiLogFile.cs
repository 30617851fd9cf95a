/*
 * Appends tab-separated rows to .csv log files under a folder, and starts a new timestamped file
 * whenever the current one gets too old or too large or a write fails. SetColumnHeaders should run
 * before the first write: CreateFile copies the header line into each new file, and
 * includeTimestamp decides whether rows get a leading time column. Every WriteValues overload
 * turns its values into strings and calls the private WriteValues. That method opens a file lazily
 * through CreateFile, appends the row and may call ForceCloseFile, so the next row starts a fresh
 * file. FileOpenedEvent and FileClosedEvent report each file's path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using NORVEVO.IxvaNex.Utility;

namespace NORVEVO.IxvaNex.File
{
    class AsciiLogFile : IAsciiLogFile
    {
        private bool includeTimestamp;
        string completeColumnHeaderLine = "";
        private bool fileOpen;

        private DateTime fileStartTime;
        private string corePath = @"E:\test\";
        private string fileHeader = "";
        private string coreFileName = "values";
        private string filePathAndName;
        /// <summary>
        /// Characters counted into the current file and compared against MaxSizeBytes. Row line
        /// breaks are not added, and non-ASCII text may take more bytes on disk than it counts
        /// here.
        /// </summary>
        private int fileSize;

        public int MaxTimeSeconds { get; set; }
        public int MaxSizeBytes { get; set; }
        public event FileEventHandler FileOpenedEvent;
        public event FileEventHandler FileClosedEvent;

        /// <summary>
        /// The defaults give 24*60*60 = 86400 seconds (one day) and 10*1024*1024 = 10485760 bytes
        /// per file.
        /// </summary>
        public AsciiLogFile(string corePath, int maxSeconds=24*60*60, int maxBytes=10*1024*1024)
        {
            this.corePath = corePath;
            this.MaxTimeSeconds = maxSeconds;
            this.MaxSizeBytes = maxBytes;
        }


        public string CorePath
        {
            get { return corePath; }
            set { corePath = value; }
        }

        public string CoreFileName
        {
            get { return coreFileName; }
            set { coreFileName = value; }
        }

        public string FileHeader
        {
            get { return fileHeader; }
            set { fileHeader = value; }
        }

        /// <summary>
        /// Each header gets a trailing tab, the last one included: headers "A","B" with time header
        /// "Time" give "Time\tA\tB\t". The line reaches disk only when CreateFile starts the next
        /// file.
        /// </summary>
        public void SetColumnHeaders(string[] columnHeaders, string timeColumnHeader = null, string commentHeaderText = null)
        {

            StringBuilder sbColHead = new StringBuilder();
            
            if (timeColumnHeader != null)
            {
                sbColHead.Append(timeColumnHeader).Append("\t");
                includeTimestamp = true;
            }
            else
            {
                includeTimestamp = false;

            }

            foreach (string strHead in columnHeaders)
            {
                sbColHead.Append(strHead).Append("\t");

            }

            if (commentHeaderText != null)
            {
                sbColHead.Append(commentHeaderText).Append("\t");
            }

            completeColumnHeaderLine = sbColHead.ToString();
        }

        public void SetColumnHeaders(IHasHeader[] columnHeaders, string timeColumnHeader = null, string commentHeaderText = null)
        {
            List<string> headerStrings = new List<string>();

            foreach (IHasHeader header in columnHeaders)
            {
                headerStrings.Add(header.Header);
            
            }
      
            SetColumnHeaders(headerStrings.ToArray(), timeColumnHeader, commentHeaderText);

 
        }

        private bool WriteValues(string[] stringValues, DateTime? timeStamp = null, string comment = null)
        {
            bool bWritingFileError = false;
            StringBuilder sbDataValues = new StringBuilder();


            if (!fileOpen)
                CreateFile();

            if (includeTimestamp)
            {
                DateTime dt;

                if (timeStamp == null)
                {
                    dt = DateTime.Now;
                }
                else
                {
                    dt = (DateTime)timeStamp;
                }

                sbDataValues.Append(dt.ToString("yyyyMMdd HH:mm:ss.fff")).Append("\t");
            }

            foreach (string strV in stringValues)
            {

                sbDataValues.Append(strV.ToString()).Append("\t");

            }

            // The comment follows the last value's tab and gets no tab of its own, so values
            // "1","2" with comment "ok" give "1\t2\tok".
            if (comment != null)
            {
                sbDataValues.Append(comment);
            }

            string str = sbDataValues.ToString();
            fileSize = fileSize + str.Length;

        
            try
            {
                // The file is reopened in append mode for every row and closed at once, so nothing
                // holds it between writes.
                using (StreamWriter file = new StreamWriter(filePathAndName, true))
                {
                    file.WriteLine(str);
                };


            }
            catch
            {
                bWritingFileError = true;
            }
            // Rolls over on age, size or a failed write. With MaxSizeBytes 100 and fileSize
            // reaching 104, the file is closed and the next call creates a new one.
            if(((DateTime.Now - fileStartTime).TotalSeconds >= this.MaxTimeSeconds | fileSize >= this.MaxSizeBytes) | bWritingFileError)
                ForceCloseFile();

            return !bWritingFileError;

        }

        public bool WriteValues(IHasToString[] Values, DateTime? timeStamp = null, string comment = null)
        {
 
            List<string> strValues = new List<string>();

            foreach (IHasToString Value in Values)
            {
                strValues.Add(Value.ToString());
            }

            return WriteValues(strValues.ToArray(), timeStamp, comment);
        }

        /// <summary>
        /// double.ToString() uses the current culture, so the decimal separator in the file follows
        /// the machine's settings.
        /// </summary>
        public bool WriteValues(IHasToDouble[] Values, DateTime? timeStamp = null, string comment = null)
        {
            List<string> strValues = new List<string>();

            foreach (IHasToDouble Value in Values)
            {
                strValues.Add(Value.ToDouble().ToString());
            }

            return WriteValues(strValues.ToArray(), timeStamp, comment);
        }

        /// <summary>
        /// The name carries the time only to the second. A file created within the same second gets
        /// the same name and, being opened for appending, continues that file. FileOpenedEvent
        /// fires before the header lines are written.
        /// </summary>
        private void CreateFile()
        {

            //eg filePathAndName = @"E:\TEST\Values20170210 174725.csv";
            filePathAndName = Path.Combine(corePath, CoreFileName + DateTime.Now.ToString("yyyyMMdd HHmmss") + ".csv");

            System.IO.Directory.CreateDirectory(corePath);

            if (FileOpenedEvent != null)
            {
                FileOpenedEvent(this, new fileEventArguments(filePathAndName));
            }

            
            using (StreamWriter file = new StreamWriter(filePathAndName, true))
            {
                file.WriteLine(fileHeader);
                file.WriteLine("");
                file.WriteLine(completeColumnHeaderLine);
            };

            fileOpen = true;
            fileStartTime = DateTime.Now;
            fileSize = fileHeader.Length + completeColumnHeaderLine.Length + "\n".Length * 3;
        }

        /// <summary>
        /// No stream is held, so closing only clears fileOpen. FileClosedEvent is raised only when
        /// a file was open, so repeated calls report once.
        /// </summary>
        public void ForceCloseFile()
        {
            if (fileOpen && FileClosedEvent != null)
            {
                FileClosedEvent(this, new fileEventArguments(filePathAndName));
            }

            fileOpen = false;
        }
    }
}
