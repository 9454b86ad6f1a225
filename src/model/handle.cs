using System;
using System.IO;
using System.Xml.Serialization;

namespace TableClock.model
{
    public class handle
    {
        /// <summary>
        /// Returns the first clock whose id matches, or null when the file is missing or no id
        /// matches. A clock without an id attribute is passed over.
        /// </summary>
        public static TableClockModel get_model_clock(string file_path, string id)
        {
            TableClockModels clocks = read_model_xml(file_path);
            if (clocks == null) return null;

            foreach(TableClockModel clock in clocks.Clocks)
            {
                if (id.Equals(clock.id)) return clock;
            }

            return null;
        }

        /// <summary>
        /// Returns null only when the file does not exist; malformed XML makes Deserialize throw,
        /// and the stream is closed all the same.
        /// </summary>
        public static TableClockModels read_model_xml(String file_path)
        {
            if (!File.Exists(file_path)) return null;

            FileStream stream = new FileStream(file_path, System.IO.FileMode.Open);

            XmlSerializer serializer = new XmlSerializer(typeof(TableClockModels));

            TableClockModels models;
            try
            {
                models = (TableClockModels)serializer.Deserialize(stream);
            }
            finally
            {
                stream.Close();
            }

            return models;
        }
    }
}
