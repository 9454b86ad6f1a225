/*
 * Maps clock definitions read from XML by XmlSerializer. A tableclocks root holds repeated
 * tableclock entries, each with an id attribute and child elements named by the XmlElement
 * attributes below: string values plus float x and y pairs for the clock centre and each hand's
 * centre. model.handle.get_model_clock picks one entry by exact id match. Elements missing from
 * the file leave strings null and floats at 0.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TableClock.model
{
    [XmlRoot("tableclocks")]
    public class TableClockModels
    {
        /// <summary>
        /// Each tableclock element maps to one entry; the list stays empty when the file has none.
        /// </summary>
        [XmlElement("tableclock")]
        public List<TableClockModel> Clocks
        {
            get;
            set;
        } = new List<TableClockModel>();
    }

    /// <summary>
    /// XmlSerializer needs the public parameterless constructor, which here is the implicit one.
    /// </summary>
    public class TableClockModel
    {
        /// <summary>
        /// Mapped as an attribute of the tableclock element, not as a child element. A clock
        /// without it has a null id, and get_model_clock passes over it.
        /// </summary>
        [XmlAttribute("id")]
        public String id
        {
            get;
            set;
        }

        [XmlElement("name")]
        public String name
        {
            get;
            set;
        }

        [XmlElement("thumbnail")]
        public String thumbnail
        {
            get;
            set;
        }

        [XmlElement("body")]
        public String body
        {
            get;
            set;
        }

        [XmlElement("shape")]
        public String shape
        {
            get;
            set;
        }

        /// <summary>
        /// Float values are read in XML number format with a dot as the decimal separator, whatever
        /// the current culture is.
        /// </summary>
        [XmlElement("width_corel")]
        public float width_corel
        {
            get;
            set;
        }

        [XmlElement("height_corel")]
        public float height_corel
        {
            get;
            set;
        }

        
        [XmlElement("center_clock_x")]
        public float center_clock_x
        {
            get;
            set;
        }

        [XmlElement("center_clock_y")]
        public float center_clock_y
        {
            get;
            set;
        }

        [XmlElement("hour_hand")]
        public String hour_hand
        {
            get;
            set;
        }

        [XmlElement("center_hour_hand_x")]
        public float center_hour_hand_x
        {
            get;
            set;
        }

        [XmlElement("center_hour_hand_y")]
        public float center_hour_hand_y
        {
            get;
            set;
        }

        [XmlElement("minute_hand")]
        public String minute_hand
        {
            get;
            set;
        }

        [XmlElement("center_minute_hand_x")]
        public float center_minute_hand_x
        {
            get;
            set;
        }

        [XmlElement("center_minute_hand_y")]
        public float center_minute_hand_y
        {
            get;
            set;
        }

        [XmlElement("second_hand")]
        public String second_hand
        {
            get;
            set;
        }

        [XmlElement("center_second_hand_x")]
        public float center_second_hand_x
        {
            get;
            set;
        }

        [XmlElement("center_second_hand_y")]
        public float center_second_hand_y
        {
            get;
            set;
        
        }
    }
}
