/*
 * Finds definition files with the "tcd" extension in a fixed application-data folder and turns
 * them into data for callers. It can list their names, read a file's text by name, or parse every
 * file into a ModemDescriptionInfo. A definition revision string is mapped to one integer, so
 * versions can be compared as numbers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NORVEVO.IxvaNex.File;
using NORVEVO.telemetryStatus.I.reg;

namespace NORVEVO.telemetryStatus.I
{
    public static class TCD_File_Provider
    {
        static string definitionFileExtension = "tcd";
        public static string TcdHolderFolder
        {
            get { return tcdHolderFolder; }
        }

        static string tcdHolderFolder = FileUtil.DefaultAppDataPath("tcd files");

        /// <summary>
        /// Creates the folder when it is missing, so a first run gives an empty array and not an
        /// exception.
        /// </summary>
        public static string[] GetDefinitionNames()
        {
            ensureFolderExists();

            List<string> names = new List<string>();
            foreach (string fileName in Directory.GetFiles(tcdHolderFolder, "*." + definitionFileExtension))
            {
                names.Add(Path.GetFileNameWithoutExtension(fileName));
            }
            names.Sort();

            return names.ToArray();
        }

        /// <summary>
        /// Splits on ',', '.' or '-'. A numeric first part is multiplied by 10000, a letter maps to
        /// its alphabet position times 10000 plus 1000, and a numeric second part is added. E.g.
        /// "2.5" gives 20005 and "B.3" gives 21003. An empty or separator-only string leaves arr
        /// empty, and arr[0] throws.
        /// </summary>
        public static int fileDefinitionVerToInt(string stringVar)
        {
            var arr = stringVar.Split(new string[] { ",", ".", "-" }, StringSplitOptions.RemoveEmptyEntries);
            int tempInt;

            if (int.TryParse(arr[0], out tempInt))
            {
                tempInt *= 10000;
            }
            else
            {
                //A->10000, B->20000 etc
                tempInt = (Convert.ToByte(arr[0].ToUpper().ToCharArray()[0]) - Convert.ToByte('A') + 1) * 10000 +1000; //+1000 to match old format;
            }

            int first100;
            if (arr.Length >= 2 && int.TryParse(arr[1], out first100))
            {
                tempInt += first100;
            }
            return tempInt;
        }

        /// <summary>
        /// Every file is parsed in full and added whatever its FileLooksOk or FileProblemList says,
        /// so files with problems still appear in the list. Revision values of -1, which come from
        /// "x" in the file, pass through unchanged.
        /// </summary>
        public static List<ModemDescriptionInfo> GetAllInterfaces(int[] compatibleFWGeneratorVersions)
        {
            var Info = new List<ModemDescriptionInfo>();
            foreach (string fileName in Directory.GetFiles(tcdHolderFolder, "*." + definitionFileExtension))
            {
                ModemDescriptionInfo descriptionInfo = new ModemDescriptionInfo();

                //fixed description:
                descriptionInfo.DescriptionName = Path.GetFileNameWithoutExtension(fileName);
                TCD_File desc = new TCD_File(GetFileFromName(descriptionInfo.DescriptionName), compatibleFWGeneratorVersions);
                // DefinitionRev is "" when the file lacks that field, and an empty string makes
                // this conversion throw.
                descriptionInfo.DescriptionVersion = fileDefinitionVerToInt(desc.DefinitionRev);




                descriptionInfo.ModemInfo.FWverMajor = desc.RevMajor;
                descriptionInfo.ModemInfo.FWverMinor = desc.RevMinor;
                descriptionInfo.ModemInfo.Variant = desc.Variant;
                descriptionInfo.ModemInfo.WireLineEnd = desc.WirelineEnd;


                Info.Add(descriptionInfo);
            }
            return Info;
        }


        public static string GetDefinitionPathFromName(string name)
        {
            return Path.Combine(tcdHolderFolder, name + "." + definitionFileExtension);
        }

        /// <summary>
        /// Any failure to read the file returns null instead of throwing.
        /// </summary>
        public static string GetFileFromName(string name)
        {
            try
            {
                return File.ReadAllText(
                    GetDefinitionPathFromName(name));
            }
            catch
            {
                return null;
            }

        }
        private static void ensureFolderExists()
        {
            if (!Directory.Exists(tcdHolderFolder)) Directory.CreateDirectory(tcdHolderFolder);
        }
    }

}
