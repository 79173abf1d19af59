namespace WorldInfo.Core.Models
{
    public class Country
    {
        public string Name { get; set; }

        /// <summary>
        /// The ISO 3166-1 two-letter code, e.g. "US"
        /// </summary>
        public string ShortName { get; set; }

        public byte[] Icon { get; set; }
    }
}
