/*
 * Wraps a country sequence that starts as an empty list.
 */
using System.Collections.Generic;

namespace WorldInfo.Core.Models
{
    public class World
    {
        public IEnumerable<Country> Countries { get; set; } = new List<Country>();
    }
}
