/*
 * Maps a fixed list of graph time spans between display names, list indexes and lengths in
 * seconds. GetStringArray returns the names in list order, so a position chosen from that array
 * can be passed back to the index lookups.
 */
using System.Collections.Generic;
using System.Linq;

namespace Modem_Register_test
{
    /// <summary>
    /// The name and the seconds are set only by the constructor and are exposed read-only.
    /// </summary>
    class SpanPair
    {
        
        string name;
        int seconds;

        public string Name
        {
            get
            {
                return name;
            }

        }
        public int Seconds
        {
            get
            {
                return seconds;
            }
        }

        public SpanPair(string name, int seconds)
        {
            this.name = name;
            this.seconds = seconds;
        }
    }
    static class GraphSpan
    {
        /// <summary>
        /// List order sets every index: index 0 is "10 seconds", index 2 is "1 minute" with 60
        /// seconds, and the last index, 14, is "48 hour".
        /// </summary>
        static List<SpanPair> liste = new List<SpanPair>()
                { 
                    new SpanPair( "10 seconds", 10 ),
                    new SpanPair( "30 seconds", 30 ),
                    new SpanPair( "1 minute", 60 ),
                    new SpanPair( "5 minute", 300 ),
                    new SpanPair( "10 minute", 600 ),
                    new SpanPair( "30 minute", 1800 ),
                    new SpanPair( "1 hour", 3600 ),
                    new SpanPair( "2 hour", 7200 ),
                    new SpanPair( "5 hour", 18000 ),
                    new SpanPair( "10 hour", 36000 ),
                    new SpanPair( "12 hour", 43200 ),
                    new SpanPair( "18 hour", 64800 ),
                    new SpanPair( "24 hour", 86400 ),
                    new SpanPair( "36 hour", 129600 ),
                    new SpanPair( "48 hour", 172800 ),
                };

        /// <summary>
        /// Returns the name of span with the selected index
        /// </summary>
        public static string GetNameFromIndex( int index)
        {
            // An index outside 0 to 14 throws ArgumentOutOfRangeException from the list indexer;
            // there is no fallback here.
            return liste[ index].Name;
        }

        public static int GetSecondsFromIndex( int index)
        {
            return liste[index].Seconds;
        }

        /// <summary>
        /// Returns an array of all names in the class..
        /// </summary>
        public static string[] GetStringArray()
        {
            return liste.Select( p => p.Name).ToArray();
        }

        /// <summary>
        /// Returns the correct number of seconds corresponding to the name given, (or -1)
        /// </summary>
        public static int GetSecondsFromName( string nameToFind)
        {
            try
            {
                // Names match exactly and case-sensitively. Find returns null when nothing
                // matches, so reading Seconds throws and the catch turns that into -1. For
                // example, "5 minute" gives 300 and "5 minutes" gives -1.
                return liste.Find(p => p.Name == nameToFind).Seconds;
            }
            catch
            {
                return -1;
            }
        }
    }
}
