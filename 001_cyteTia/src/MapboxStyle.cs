/*
 * Receives a Mapbox style document from the styles API. Each property is bound by its JsonProperty
 * name, so renaming a C# property leaves the mapping intact. Metadata, Sources and Layers stay
 * untyped objects, so their nested content is not parsed into classes.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace cyteTia
{
    public class MapboxStyle
    {
        [JsonProperty("version")]
        public int Version { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("metadata")]
        public object Metadata { get; set; }

        /// <summary>
        /// Longitude then latitude, the order the Mapbox style specification uses.
        /// </summary>
        [JsonProperty("center")]
        public IList<double> Center { get; set; }

        [JsonProperty("zoom")]
        public double Zoom { get; set; }

        [JsonProperty("bearing")]
        public int Bearing { get; set; }

        [JsonProperty("pitch")]
        public int Pitch { get; set; }

        [JsonProperty("sources")]
        public object Sources { get; set; }

        [JsonProperty("sprite")]
        public string Sprite { get; set; }

        [JsonProperty("glyphs")]
        public string Glyphs { get; set; }

        [JsonProperty("layers")]
        public IList<object> Layers { get; set; }

        /// <summary>
        /// Json.NET converts the timestamp string into a DateTime.
        /// </summary>
        [JsonProperty("created")]
        public DateTime Created { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("modified")]
        public DateTime Modified { get; set; }

        [JsonProperty("owner")]
        public string Owner { get; set; }

        [JsonProperty("visibility")]
        public string Visibility { get; set; }

        [JsonProperty("draft")]
        public bool Draft { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
