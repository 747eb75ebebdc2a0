/*
 * Maps an RSS-style channel element for XmlSerializer: title, link, description and language, plus
 * its item elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace cyteTia
{
    public class Channel
    {

        [XmlElement(ElementName = "title")]
        public string Title { get; set; }

        [XmlElement(ElementName = "link")]
        public string Link { get; set; }

        [XmlElement(ElementName = "description")]
        public string Description { get; set; }

        [XmlElement(ElementName = "language")]
        public string Language { get; set; }

        /// <summary>
        /// With XmlElement on a list, each repeated item element becomes one entry, with no
        /// wrapping element.
        /// </summary>
        [XmlElement(ElementName = "item")]
        public List<Item> Item { get; set; }
    }
}
