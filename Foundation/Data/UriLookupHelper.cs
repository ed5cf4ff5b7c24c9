/*
 * Maps struct keys to URI strings through two caches with a database fallback: Primary goes from
 * key to URI, and Index goes from URI back to the key. Each lookup tries its cache first; when
 * caching is disabled it returns that cache result without querying. On a miss it runs a scalar
 * query on a connection from the provider. It then takes the cache lock and checks again, so a
 * value stored meanwhile by another caller wins over the freshly fetched one.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Foundation.Caching;
using Foundation.Collections;

namespace Foundation.Data
{
	public class UriLookupHelper<TKey>
		where TKey : struct
	{
		public UriLookupHelper(ICacheSettings settings, IConnectionProvider connection, string primary, string index, int length = 256)
		{
			Primary = new Cache<TKey, string>(settings, "{0}:{1}".Assign(settings.Group, primary));
			// Both cache names are prefixed with the settings group, e.g. group "site" and index
			// "uri_idx" give "site:uri_idx"; the index's two selectors read an entry's Value and
			// Key.
			Index = new CacheUniqueIndex<string, TKey, string>(settings, "{0}:{1}".Assign(settings.Group, index), p => p.Value, p => p.Key);
			Connection = connection;
			
			UriLength = length;
		}

	    public Cache<TKey, string> Primary { get; private set; }
	    public CacheUniqueIndex<string, TKey, string> Index { get; private set; }
		public IConnectionProvider Connection { get; private set; }

	    public string PrimaryLookup { get; private set; }
	    public string IndexLookup { get; private set; }

	    public int UriLength { get; private set; }

		public async Task<TryCache<string>> TryGetUri(TKey key)
		{
		    var obtained = await Primary.TryGetValue(key);

		    if (obtained || Primary.Settings.CacheState == CacheState.Disabled)
		    {
                return obtained;
		    }	

		    // The database is queried by a 64-bit hash of the key rather than by the key itself.
		    var key64 = key.GetHashCode64();

			var query = Connection.Create();
		   
			query.Text = PrimaryLookup;

			query.Values.Add("@type", (byte) 1);
			query.Values.Add("@key", key64);

			await query.FetchScalarAsync(new Guid(), null);

		    var value = query.Result as string;

		    if (value != null)
		    {
		        using (await Primary.LockAsync())
		        {
		            // Rechecked under the lock: if another caller already cached this key, that
		            // value is returned and not overwritten.
		            var resolved = await Primary.TryGetValue(key);

		            if (resolved)
		            {
		                return resolved;
		            }

		            Primary.Set(key, value);

		            return new TryCache<string>(value);
                }
            }

		    return new TryCache<string>();
		}

		public async Task<TryCache<KeyValuePair<TKey, string>>> TryResolveUri(string uri)
		{
			var group = Primary.Settings.Group;

			if(group != null)
			{
				// Unqualified names get the group prefix, e.g. "home" in group "site" becomes
				// "site:home"; a name containing any colon is left as is.
				if(!uri.Contains(":"))
					uri = "{0}:{1}".Assign(group, uri);
			}

		    var fromIndex = await Index.TryGetValue(uri);

            if(fromIndex || Primary.Settings.CacheState == CacheState.Disabled)
                return fromIndex;
            

			var query = Connection.Create();

			query.Text = IndexLookup;

            query.Values.Add("@group", Primary.Settings.Group);
            query.Values.Add("@name", uri);

            await query.FetchScalarAsync(new Guid(), null);

		    // The scalar result is used only if it is a key/URI pair; any other result counts as
		    // not found.
		    var row = query.Result as KeyValuePair<TKey, string>?;

		    if (row != null)
		    {
		        var key = row.Value.Key;

		        using (await Index.LockAsync())
		        {
		            var resolved = await Index.TryGetValue(uri);

		            if (resolved)
		            {
		                return resolved;
		            }

		            // The pair is stored in Primary as key to URI, not written into Index
		            // directly.
		            Primary.Set(key, uri);

		            return new TryCache<KeyValuePair<TKey, string>>(row.Value);
		        }
            }

		    return new TryCache<KeyValuePair<TKey, string>>();
		}
	}
}
