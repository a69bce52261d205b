/*
 * Keeps history entries as an ArrayList and persists the whole list as XML in the user's
 * application data folder, under GetCanon\History.xml. SaveToFile writes the list and LoadFromFile
 * returns a new instance read back from that file.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.IO;

namespace LorreNix.GetCanon
{
    public class History : ArrayList
    {
        public History() : base()
        {}

        private static string sFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GetCanon\\History.xml");

        /// <summary>
        /// Returns true only when serialization completes. A serialization exception is swallowed
        /// and gives false, and the writer is closed in both cases.
        /// </summary>
        public bool SaveToFile()
        {
            // create folder
            if (!Directory.Exists(Path.GetDirectoryName(sFileName)))
                Directory.CreateDirectory(Path.GetDirectoryName(sFileName));

            // file
            TextWriter tw = new StreamWriter(sFileName);

            // serialize
            XmlSerializer xsSerializer = new XmlSerializer(typeof(History));

            try
            {
                xsSerializer.Serialize(tw, this);

                return true;
            }
            catch { }
            finally
            {
                tw.Close();
            }

            return false;
        }

        /// <summary>
        /// Never returns null. A missing file or unreadable XML leaves the empty list created here.
        /// </summary>
        static public History LoadFromFile()
        {
            History h = new History();

            // if file doesn't exist - return with default
            if (!File.Exists(sFileName))
                return h;

            // file
            TextReader tr = new StreamReader(sFileName);

            // serializers
            XmlSerializer xsSerializer = new XmlSerializer(typeof(History));

            try
            {
                // deserialize all
                h = (History)xsSerializer.Deserialize(tr);
            }
            catch { }
            finally
            {
                tr.Close();
            }

            return h;
        }
    }
}
