/*
 * Abstract base for providers that return a World of countries, with or without icons, and share
 * one dispose path through Dispose(bool) from both Dispose and the finalizer.
 */
using System;
using WorldInfo.Core.Models;

namespace WorldInfo.Core.Abstractions
{
    public abstract class BaseWorldInfo : IWorldInfo, IDisposable
    {
        private bool disposed = false;

        public abstract World GetCountries();
        
        public abstract World GetCountriesWithIcons();

        public void Dispose()
        {
            Dispose(true);
            // Cleanup has already run, so the finalizer is skipped.
            GC.SuppressFinalize(this);           
        }

        ~BaseWorldInfo()
        {
            Dispose(false);
        }

        public virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // The flag makes any later call to Dispose(bool) do nothing.
                disposed = true;
            }
        }
    }
}
