/*
 * Holds user preferences as public fields with defaults and persists them as XML in one per-user
 * file. LoadFromFile builds a default instance first and replaces it only when deserialization
 * succeeds. SaveToFile creates the folder if needed and reports success as a bool. XmlSerializer
 * needs the public parameterless constructor and writes only public instance fields, so the static
 * sFileName is never stored.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace LorreNix.GetCanon
{
    public class Settings
    {
        public bool AutoConnect = true;
        public bool AutoTransfer = false;
        /// <summary>
        /// The default destination is a subfolder of the user's Pictures folder; the tests check
        /// only that it ends with that subfolder's name.
        /// </summary>
        public string Destination = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), "GetCanon");
        public bool CreateImagesDateSubfolders = true;
        public bool TransferOnlyNew = true;
        public bool AutoRotate = true;
        public bool DeleteAfterRotate = true;
        public bool AutoClose = false;
        public bool DeleteImages = false;
        public bool ShowFolder = true;
        public bool ShowSettingsOnStart = true;
        /// <summary>
        /// Either an index into the language list or, per the tests, a Windows language code that
        /// Languages.GetCurrentCulture rewrites to its index (1038 becomes 8).
        /// </summary>
        public int Language = 0;

        public Settings()
        {}

        /// <summary>
        /// Fixed per user: ApplicationData\GetCanon\Settings.xml, resolved once per process.
        /// </summary>
        private static string sFileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GetCanon\\Settings.xml");

        public bool SaveToFile()
        {
            // create folder
            if (!Directory.Exists(Path.GetDirectoryName(sFileName)))
                Directory.CreateDirectory(Path.GetDirectoryName(sFileName));

            // file
            TextWriter tw = new StreamWriter(sFileName);

            // serialize
            XmlSerializer xsSerializer = new XmlSerializer(typeof(Settings));

            try
            {
                xsSerializer.Serialize(tw, this);

                // The return inside try still runs the finally, so the writer is closed on success
                // as well; a serialization error falls through to return false.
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
        /// A missing file or failed deserialization yields the defaults, never null.
        /// </summary>
        static public Settings LoadFromFile()
        {
            Settings s = new Settings();

            // if file doesn't exist - return with default
            if (!File.Exists(sFileName))
                return s;

            // file
            TextReader tr = new StreamReader(sFileName);

            // serializers
            XmlSerializer xsSerializer = new XmlSerializer(typeof(Settings));

            try
            {
                // deserialize all
                s = (Settings)xsSerializer.Deserialize(tr);
            }
            catch { }
            finally
            {
                tr.Close();
            }

            return s;
        }
    }
}
