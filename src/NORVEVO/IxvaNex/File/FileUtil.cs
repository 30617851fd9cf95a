/*
 * Static helpers for file paths and tab-separated text: a default folder under the common
 * application data directory, a rooted-path check, a line-break choice, and reading values that
 * follow a label and a tab. Both reading methods find the label by plain substring search and
 * treat only Environment.NewLine as a line end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using NORVEVO.IxvaNex.Utility;

namespace NORVEVO.IxvaNex.File
{
    public static class FileUtil
    {
        /// <summary>
        /// An empty company or name from AssemblyInfo falls back to a fixed name. Every part ends
        /// with "\", so subFolder "logs" gives CommonApplicationData\company\app\logs\.
        /// </summary>
        public static string DefaultAppDataPath(string subFolder = "")
        {
           
            string company = AssemblyInfo.GetCompany() == "" ? "NORVEVO" : AssemblyInfo.GetCompany();
            string appname = AssemblyInfo.GetName() == "" ? "NORVEVO test app" : AssemblyInfo.GetName();
            string sub = subFolder == "" ? "" : subFolder + "\\";
            return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\", company + "\\" + appname + "\\" + sub);

        }

        /// <summary>
        /// Checks only that the path is rooted, as with "C:\data" or "\data", not that it exists;
        /// an exception from Path gives false.
        /// </summary>
        public static bool IsFolderPathValid(string path)
        {
            try
            {
                return Path.IsPathRooted(path);
            }
            catch
            {
                return false;
            }
        }

        public static string GetValidEndOfLine() 
        {
            return Environment.NewLine;
        }

        /// <summary>
        /// Guesses the dominant line break. "a\nb\n" gives lineFeeds=2, carriageReturns=0, so "\n";
        /// equal counts or empty text give "\r\n".
        /// </summary>
        public static string GetValidEndOfLine(string asciiFileContent)
        {
            int lineFeeds = asciiFileContent.Count(f => f == '\n');
            int carriageReturns = asciiFileContent.Count(f => f == '\r');

            // A count must exceed twice the other to win: "a\r\nb\nc\n" has lineFeeds=3 and
            // carriageReturns=1, and 3 > 2 gives "\n".
            if (carriageReturns > (lineFeeds * 2))
            {
                return "\r";
            }
            else if (lineFeeds > (carriageReturns * 2))
            {
                return "\n";
            }
            else
            {
                return "\r\n";
            }
        }


        /// <summary>
        /// Value between "Leader\t" and the next tab or line end. "Gain\t12.5\tdB\r\n" with "Gain":
        /// iStart=5, iF=9, result "12.5". A missing leader or any exception gives "".
        /// </summary>
        public static string GetCsvValueAfterLeader(string fileContent, string Leader)
        {
            try
            {
                // A plain substring match, so "Gain" also finds "PreGain\t" if that comes first.
                int iLeader = fileContent.IndexOf(Leader + "\t");
                if (iLeader == -1) return "";
                int iStart = iLeader + (Leader + "\t").Length;
                // Only Environment.NewLine ends the line, so on Windows a bare "\n" does not stop
                // the value; the next tab or the end of the text does.
                int iEofLine = fileContent.IndexOf(Environment.NewLine, iStart);
                int iF = fileContent.IndexOf("\t",iStart);
                iEofLine = iEofLine == -1 ? fileContent.Length : iEofLine;
                iF = iF == -1 ? fileContent.Length : iF;
                int iEnd = iEofLine < iF ? iEofLine : iF;

                return fileContent.Substring(iStart, iEnd - iStart).Trim();
            }
            catch
            {
                return "";
            }

        }

        /// <summary>
        /// All tab-separated values after Leader on its line, empty ones dropped, the first
        /// skipNumb segments skipped. A missing leader gives an empty list.
        /// </summary>
        public static List<string> GetCsvLineValuesAfterLeader(string fileContent, string Leader, int skipNumb=0 )
        {
            List<string> values = new List<string>();

            // There is no try here, so a null fileContent throws to the caller.
            int iLeader = fileContent.IndexOf(Leader + "\t");
            if (iLeader == -1) return values;
            int iStart = iLeader + (Leader + "\t").Length;
            int iEofLine = fileContent.IndexOf(Environment.NewLine, iStart);
            int iF = 0;

            int skip = skipNumb;

            iEofLine = iEofLine == -1 ? fileContent.Length-1 : iEofLine;
            while (true)
            {
                // skip counts every segment, empty ones too, and also applies to the final
                // segment. "Ch\ta\tb\r\n" with "Ch" gives [a, b]; with skipNumb=1 it gives [b].
                skip--;
                iF = fileContent.IndexOf("\t", iStart + 1);
                if (!((iEofLine > iF) & !(iF == -1)))
                    break;

              
                // Each segment runs from iStart through the next tab, and Trim strips the tabs:
                // iStart=3, iF=4 takes "a\t" and keeps "a".
                string lineValue = fileContent.Substring(iStart, iF - iStart + 1).Trim();
                if(lineValue !="" & skip<0)
                    values.Add(lineValue);

                iStart = iF ;
            }


            string str = fileContent.Substring(iStart, iEofLine - iStart + 1).Trim();
            if (str != "" & skip < 0)
                values.Add(str);

            return values;

        }

    }
}
