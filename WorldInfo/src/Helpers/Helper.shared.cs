/*
 * Converts a path to manifest-resource naming (spaces to underscores, slashes to dots) and finds
 * the library's assembly.
 */
using System.Reflection;
using WorldInfo.Implementation;

namespace WorldInfo.Helpers
{
    internal class Helper
    {
        public static string PathParsing(string path) => path.Replace(' ', '_').Replace('/', '.');

        public static Assembly CurrentAssembly() => typeof(WorldInfoProvider).GetTypeInfo().Assembly;
    }
}
