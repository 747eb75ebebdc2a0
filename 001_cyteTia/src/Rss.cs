using System.Xml.Serialization;

namespace cyteTia
{
    /// <summary>
    /// The broken-lift news feed.
    /// </summary>
    public class Rss
    {
        [XmlElement(ElementName = "channel")]
        public Channel Channel { get; set; }
    }

    /// <summary>
    /// One report of the feed, naming the lift it concerns.
    /// </summary>
    public class Item
    {
        [XmlElement(ElementName = "title")]
        public string Title { get; set; }

        [XmlElement(ElementName = "description")]
        public string Description { get; set; }

        [XmlElement(ElementName = "aufzugsid")]
        public string Aufzugsid { get; set; }
    }
}
