/*
 * Parses a tab-separated text definition file. Header fields are written as a leader, a tab and a
 * value, and sections start with a line beginning with '*' and run up to the next such line. The
 * constructor does all parsing eagerly and never lets parse errors escape. Each problem found is
 * appended as a line of FileProblemList, and FileLooksOk turns false if any problem was recorded.
 * The public properties then expose the parsed header values and the raw text of each section for
 * other code to interpret.
 */
using System;
using NORVEVO;
using NORVEVO.IxvaNex.File;
using System.IO;
using System.Collections.Generic;

namespace NORVEVO.telemetryStatus.I
{
    public class TCD_File
    {
        private static class FileLeaders
        {
            public static string Definition = "Selection ID:";
            public static string DefinitionRev = "Definition revision:";
            public static string WirelineEnd = "Topside or Downhole:";
            public static string Comment = "Comment:";
            public static string ModemType = "Modem type:";
            public static string ModemRev = "Modem Revision:";

        }

        private static class FileHeaders
        {
            public static string Registers = "*REGISTERS";
            public static string Datas = "*DATA OBJECTS";
            public static string SelfTest = "*SELF TEST";
            public static string Spesials = "*SPESIAL";
            public static string Presets = "*PRESET";
            public static string Catagories = "*DATA CATAGORIES";
        }

        private string eol;
        /// <summary>
        /// A section ends where the next line begins with '*', so the marker is the line break plus
        /// '*'.
        /// </summary>
        private string endOfSection;

        private string generatorRev;
        
        private const string GeneratorRevLeader = "Generator version:";
        private Modem.WirelineEnd wirelineEnd;

        private Modem.ModemVariant modemType;
        private string modemRev;

        private string definitionID;
        public string DefinitionRev { get; private set; } = "";
        private string comment;
        public int RevMajor { get; private set; }
        public int RevMinor { get; private set; }


        private string registerSection;
        private string dataSection;
        private string selfTestSection ;
        private string spesialSection ;

        private List<string> presetSections = new List<string>();

        private string catagorySection ;

        private string completeFileContent;

        public bool FileLooksOk { get; private set; }

        public string FileProblemList { get; private set; } = "";

        public TCD_File(string completeFileContent, int[] compatibleDefinitionMajorVersions=null)
        {
            FileLooksOk = true;
            FileProblemList = "";
            // Every later position calculation uses this detected line ending, so content with
            // another line ending would not match the section and field lookups.
            eol = FileUtil.GetValidEndOfLine(completeFileContent);
            endOfSection = eol + "*";


            this.completeFileContent = completeFileContent;


            // The major generator version is the text before the first '.', e.g. "3.1" gives 3.
            generatorRev = GetValueAfterLeaderAndReplaseSlah(GeneratorRevLeader).Trim();
            // Passing null skips the compatibility check entirely.
            if (compatibleDefinitionMajorVersions != null)
            {
                int MajGenRev;
                if (!Int32.TryParse(generatorRev.Split('.')[0], out MajGenRev))
                {
                    // A non-numeric version gets a value that matches no entry, so it is always
                    // reported as incompatible.
                    MajGenRev = -99999999;
                }


                if (Array.FindIndex(compatibleDefinitionMajorVersions, p => p == MajGenRev) == -1) FileProblemList += "This version of the software, does not support this Telemetry FW definition file. Visit www.vendor.example to upgrade." + FileUtil.GetValidEndOfLine();
            }



            definitionID = GetValueAfterLeaderAndReplaseSlah(FileLeaders.Definition).Trim();
            try
            {
                // Both interpreters throw on unknown text; if the wireline end throws, the modem
                // type line is not read and modemType keeps its default enum value.
                wirelineEnd = InterpretWirelineEnd(GetValueAfterLeaderAndReplaseSlah(FileLeaders.WirelineEnd).Trim());
                modemType = InterpretModemVariant(GetValueAfterLeaderAndReplaseSlah(FileLeaders.ModemType).Trim());
            }
            catch
            {
                    FileProblemList += "Modem type or Topside/Down load not available." + FileUtil.GetValidEndOfLine();
            }
            modemRev = GetValueAfterLeaderAndReplaseSlah(FileLeaders.ModemRev).Trim();
            // Split always returns at least one element, so index 0 below is safe even for an
            // empty value.
            var modemRevArray = modemRev.Split('.');



            int temp;
            // Examples: "2.x" gives RevMajor 2 and RevMinor -1; "3" leaves RevMinor at 0 and adds
            // a minor-revision problem; an empty value adds both problems.
            if (Int32.TryParse(modemRevArray[0], out temp))
            {
                RevMajor = temp;
            }
            else if (modemRevArray[0].ToLower().Trim() == "x")
            {
                RevMajor = -1; // no check
            }
            else FileProblemList += "Modem major revision not OK." + FileUtil.GetValidEndOfLine();


            if (modemRevArray.Length > 1 && Int32.TryParse(modemRevArray[1], out temp))
            {
                RevMinor = temp;
            }
            else if (modemRevArray.Length > 1 && modemRevArray[1].ToLower().Trim() == "x")
            {
                RevMinor = -1; // no check
            }
            else FileProblemList += "Modem minor revision not OK." + FileUtil.GetValidEndOfLine();



            comment = GetValueAfterLeaderAndReplaseSlah(FileLeaders.Comment).Trim();
            DefinitionRev = GetValueAfterLeaderAndReplaseSlah(FileLeaders.DefinitionRev).Trim();
            // An empty result means either the leader was missing or the value could not be cut
            // out.
            if (DefinitionRev=="") FileProblemList += "Definition revision not OK." + FileUtil.GetValidEndOfLine();


            

            // Each section is tried on its own, so one bad section does not stop the rest. A
            // missing header gives "" with no problem; a header with no following '*' line throws
            // inside Substring and is recorded here, leaving the field null.
            try
            {
                registerSection = GetSectionFromFile(FileHeaders.Registers); 
            }
            catch
            {
                FileProblemList += "Register section not OK " + FileUtil.GetValidEndOfLine();
            }

            try
            {
                dataSection = GetSectionFromFile(FileHeaders.Datas);
            }
            catch
            {
                FileProblemList += "Data section not OK " + FileUtil.GetValidEndOfLine();
            }


            try
            {
                selfTestSection = GetSectionFromFile(FileHeaders.SelfTest);
            }
            catch
            {
                FileProblemList += "Self test section not OK " + FileUtil.GetValidEndOfLine();
            }


            try
            {
                spesialSection = GetSectionFromFile(FileHeaders.Spesials);
            }
            catch
            {
                FileProblemList += "Special section not OK " + FileUtil.GetValidEndOfLine();
            }


            try
            {
                catagorySection = GetSectionFromFile(FileHeaders.Catagories);
            }
            catch
            {
                FileProblemList += "Catagories section not OK " + FileUtil.GetValidEndOfLine();
            }




            // If preset parsing throws, the assignment below never happens and this cleared list
            // is what remains.
            presetSections.Clear();

            try
            {
                presetSections = GetPresetSectionsFromFile();
            }
            catch
            {
                FileProblemList += "Preset section not OK " + FileUtil.GetValidEndOfLine();
            }






            if (FileProblemList != "") FileLooksOk = false;
        }

        /// <summary>
        /// Collects "*PRESET1", "*PRESET2" and so on, stopping at the first number not found; if
        /// *PRESET2 is missing, *PRESET3 and later are not read.
        /// </summary>
        private List<string> GetPresetSectionsFromFile()
        {
            int headerIDX = 1;
            List<string> _presetSections = new List<string>();
            int headerPos;
            string sectionHeader;
            while ((headerPos=completeFileContent.IndexOf(sectionHeader = FileHeaders.Presets + headerIDX.ToString()))>-1)
            {
                // Skips the header text and the one line break that follows it, so the header is
                // expected to stand alone on its line.
                int start = headerPos + sectionHeader.Length + eol.Length;
                // With no later '*' line the end is -1, Substring throws, and the exception
                // reaches the constructor's catch.
                int end = completeFileContent.IndexOf(endOfSection, start);
                _presetSections.Add(completeFileContent.Substring(start, end - start));
                headerIDX++;
            }
            return _presetSections;
        }

        private Modem.WirelineEnd InterpretWirelineEnd(string textFromFile)
        {
            // Only the exact, case-sensitive words "Topside" and "Downhole" are accepted.
            Modem.WirelineEnd modemEnd = Modem.WirelineEnd.Topside;
            if (textFromFile == "Topside") modemEnd = Modem.WirelineEnd.Topside;
            else if (textFromFile == "Downhole") modemEnd = Modem.WirelineEnd.Downhole;
            else
            {
                //unknown type in file
                throw new InvalidDataException(Modem_Register_test.resStrings.errorMsgFileDefWireLineEnd);
            }
            return modemEnd;
        }
        
        private Modem.ModemVariant InterpretModemVariant(string textFromFile)
        {
            // Only "QPSK" or "FSK", matched exactly, is accepted.
            Modem.ModemVariant variant = Modem.ModemVariant.QPSK;
            if (textFromFile == "QPSK") variant = Modem.ModemVariant.QPSK;
            else if (textFromFile == "FSK") variant = Modem.ModemVariant.FSK;
            else
            {
                //unknown type in file
                throw new InvalidDataException(Modem_Register_test.resStrings.errorMsgFileDefVarient);
            }
            return variant;
        }

        /// <summary>
        /// A missing leader or any exception while cutting out the value gives "", which callers
        /// treat as a missing field. "//" in a value becomes a line break, so a one-line field can
        /// hold several lines.
        /// </summary>
        private string GetValueAfterLeaderAndReplaseSlah(string Leader)
        {
            try
            {
                // Searching for the leader plus a tab keeps a leader from matching text that
                // merely contains the same words elsewhere.
                int leaderStart = completeFileContent.IndexOf(Leader + "\t");
                if (leaderStart == -1) return "";
                int dataStart = leaderStart + (Leader + "\t").Length;
                int rowEnd = completeFileContent.IndexOf(eol, dataStart);
                int tabEnd = completeFileContent.IndexOf("\t", dataStart);
                // The value stops at whichever comes first, the line end or the next tab; e.g.
                // "Comment:\tabc\tdef" followed by a line break gives "abc".
                int dataEnd = rowEnd < tabEnd ? rowEnd : tabEnd;

                return completeFileContent.Substring(dataStart, dataEnd - dataStart).Replace("//", Environment.NewLine);
            }
            catch
            {
                return "";
            }
        }

        private string GetSectionFromFile(string sectionHeader)
        {

            int start = completeFileContent.IndexOf(sectionHeader);
            if (start == -1) return "";


            start = start + sectionHeader.Length + eol.Length;
            int end = completeFileContent.IndexOf(endOfSection, start);

            return completeFileContent.Substring(start, end - start);

        }

        /// <summary>
        /// Holds Topside when the file's value could not be interpreted, since an unknown value
        /// throws before the field is set.
        /// </summary>
        public Modem.WirelineEnd WirelineEnd
        {
            get
            {
                return wirelineEnd;
            }
        }
        public Modem.ModemVariant Variant
        {
            get
            {
                return modemType;
            }
        }

        public string DefinitionID
        {
            get
            {
                return definitionID;
            }
        }


        
        /// <summary>
        /// This and the other section properties return raw text between the header line and the
        /// next '*' line: "" if the header is absent, null if extracting it threw.
        /// </summary>
        public string RegisterSection
        {
            get
            {
                return registerSection;
            }
        }

        public string DataSection
        {
            get
            {
                return dataSection;
            }
        }

        public string SpesialSection
        {
            get
            {
                return spesialSection;
            }
        }
        public string CatagorySection
        {
            get
            {
                return catagorySection;
            }
        }
        public string SelfTestSection
        {
            get
            {
                return selfTestSection;
            }
        }
        /// <summary>
        /// An empty list means no *PRESET1 header was found or preset extraction failed.
        /// </summary>
        public List<string> PresetSection
        {
            get
            {
                return presetSections;
            }
        }
        public string GeneratorRev
        {
            get
            {
                return generatorRev;
            }
        }
    }
}
