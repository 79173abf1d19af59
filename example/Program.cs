/*
 * Prints each country's code, name and icon size, then disposes the shared instance.
 */
using System;
using Info = WorldInfo.Implementation.WorldInfo;

foreach (var country in Info.Current.GetCountriesWithIcons().Countries)
{
    Console.WriteLine($"{country.ShortName} {country.Name} ({country.Icon.Length} bytes)");
}

Info.Dispose();
