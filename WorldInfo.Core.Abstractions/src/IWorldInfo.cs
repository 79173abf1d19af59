/*
 * Contract for listing countries, either without icons or with icon bytes; disposable.
 */
using System;
using WorldInfo.Core.Models;

namespace WorldInfo.Core.Abstractions
{
    public interface IWorldInfo : IDisposable
    {
        World GetCountries();

        World GetCountriesWithIcons();
    }
}
