/*
 * Reads the embedded countries JSON into a World and, when asked, attaches each country's embedded
 * flag PNG. Both resource readers build the manifest name from the assembly name, a ".Files."
 * prefix and the Helper-parsed path, and turn a missing resource into an exception.
 * GetWorldCountries deserializes the text with Json.NET and returns an empty World when the text
 * is empty or deserializes to null. GetCountriesWithIcons then loads one flag per country, chosen
 * by its lowercased short name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using WorldInfo.Core.Abstractions;
using WorldInfo.Core.Models;
using WorldInfo.Helpers;

namespace WorldInfo.Implementation
{
    /// <summary>
    /// Base worldinfo Provider for android
    /// </summary>
    public class WorldInfoProvider : BaseWorldInfo
    {
        /// <inheritdoc/>
        public override World GetCountries() => GetWorldCountries();
        /// <inheritdoc/>
        public override World GetCountriesWithIcons()
        {
            var countries = GetWorldCountries();
            var list = countries.Countries.ToList();
            // A country whose flag resource is missing or empty makes the whole call throw,
            // because GetBytesFromResource rethrows instead of returning null.
            list.ForEach(x => x.Icon = GetBytesFromResource($"Flags/{x.ShortName.ToLowerInvariant()}.png"));
            return new World() { Countries = list };
        }

        private static Stream GetStreamFromResource(string file)
        {
            try
            {
                var assembly = Helper.CurrentAssembly();
                // For example, "Flags/us.png" becomes "<assembly name>.Files.Flags.us.png", and a
                // space in the path would become an underscore.
                var path = assembly.GetName().Name + ".Files." + Helper.PathParsing(file);
                var stream = assembly.GetManifestResourceStream(path);
                if (stream == null) throw new FileNotFoundException($"Unable to open file at path {path}.", new IOException("Unable to open stream from the file. May be file doesn't exists at the path or is corru."));
                return stream;
            }
            catch (Exception ex)
            {
                // Every failure, including the not-found case, surfaces as a plain Exception that
                // keeps the original as InnerException.
                throw new Exception(ex.Message, ex);
            }

        }
        private static byte[] GetBytesFromResource(string file)
        {
            try
            {
                var assembly = Helper.CurrentAssembly();
                var path = assembly.GetName().Name + ".Files." + Helper.PathParsing(file);
                var stream = assembly.GetManifestResourceStream(path);
                if (stream == null) throw new FileNotFoundException($"Unable to open file at path {path}.", new IOException("Unable to open stream from the file. May be file doesn't exists at the path or is corru."));
                byte[] bytes;
                // Both streams are disposed before the length check, so only the copied array
                // outlives this block.
                using (stream)
                using (var ms = new MemoryStream())
                {
                    stream.CopyTo(ms);
                    bytes = ms.ToArray();
                }
                // A resource that exists but has zero bytes is reported the same way as a missing
                // one.
                if (bytes.Length == 0) throw new FileNotFoundException($"Unable to open file at path {path}.", new IOException("Unable to open stream from the file. May be file doesn't exists at the path or is corru."));
                return bytes;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        private World GetWorldCountries()
        {
            using (var stream = GetStreamFromResource("Data/countries.json"))
            {
                if (stream == null) return new World();
                using (var reader = new StreamReader(stream))
                {
                    if (reader == null) return new World();
                    var contents = reader.ReadToEnd();
                    if (string.IsNullOrEmpty(contents)) return new World();
                    var countries = JsonConvert.DeserializeObject<World>(contents);
                    if (countries == null) return new World();
                    return countries;
                }
            }
        }
    }
}
