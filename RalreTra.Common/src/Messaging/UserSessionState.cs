/*
 * Holds per-user session values in a thread-safe string-keyed dictionary alongside a token model,
 * and on disposal disposes every stored value that implements IDisposable before emptying the
 * dictionary.
 */
using System;
using System.Collections.Concurrent;

namespace RalreTra.Common.Messaging
{
    public class UserSessionState : ConcurrentDictionary<string, object>, IDisposable
    {
        bool _disposed;

        public UserSessionState(TokenModel tokenModel)
        {
            this.TokenModel = tokenModel;
        }

        public TokenModel TokenModel { get; set; }

        /// <summary>
        /// Hides the base indexer so that reading a missing key returns null instead of throwing
        /// KeyNotFoundException, while setting adds or overwrites the entry.
        /// </summary>
        public new object this[string key]
        {
            get 
            { 
                object result;
                this.TryGetValue(key, out result);
                return result;
            }
            set { base[key] = value; }
        }

        #region IDisposable implementation
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~UserSessionState()
        {
            Dispose(false);
        }

        /// <summary>
        /// Only an explicit Dispose call touches the stored values; the finalizer path just marks
        /// the instance as disposed, and repeated calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    lock (this)
                    {
                        foreach (var item in this)
                        {
                            var disposable = item.Value as IDisposable;
                            if (disposable != null)
                                disposable.Dispose();
                        }

                        Clear();
                    }
                }

                _disposed = true;
            }
        }
        #endregion
    }
}
