/*
 * Answers the app domain's resource resolve requests from a name-to-entry map built once, on the
 * first request. After RegisterResolver subscribes the handler, each request looks up the
 * requested name. It returns that entry's assembly only when a frame deeper in the call stack
 * belongs to this assembly. Unknown names and other callers get null.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using System.Diagnostics;

internal static partial class EmbeddedResourceResolver
{
    static readonly Assembly ThisAssembly;

    /// <summary>
    /// Volatile so that the unlocked first check in Initialize_Cache sees the map only after it has
    /// been fully filled and assigned.
    /// </summary>
    static volatile Dictionary<string, ResourceEntry> cache;

    static EmbeddedResourceResolver()
    {
        ThisAssembly = typeof(EmbeddedResourceResolver).Assembly;
    }

    internal static void RegisterResolver()
    {
        AppDomain.CurrentDomain.ResourceResolve += HandleResourceResolve;
    }

    static Assembly HandleResourceResolve(object sender, ResolveEventArgs e)
    {
        Initialize_Cache();

        ResourceEntry manifest;
        if (!cache.TryGetValue(e.Name, out manifest))
        {
            return null;
        }

        if (!IsSafeCaller())
        {
            return null;
        }

        return manifest.GetAssembly();
    }

    static void Initialize_Cache()
    {
        if (cache == null)
        {
            var thisAssembly = ThisAssembly;
            // The assembly object is the shared lock, and the second null check stops a thread
            // that waited here from building the map again.
            lock (thisAssembly)
            {
                if (cache == null)
                {
                    const string table =
                        "ScreenBlur.Properties.Resources";

                    // Entries are split on ':' and each entry on '|': the first part names the
                    // assembly and the rest are resource names. For 'A|x|y:B|z', x and y map to A
                    // and z maps to B. A name listed twice makes Add throw.
                    var tokens = table.Split(':');
                    var tokenCount = tokens.Length;
                    var newcache = new Dictionary<string, ResourceEntry>(4, StringComparer.Ordinal);

                    // O(N)
                    for (int i = 0; i != tokenCount; ++i)
                    {
                        string entry = tokens[i];

                        var parts = entry.Split('|');
                        var manifest = new ResourceEntry(parts[0]);

                        // O(N)
                        for (int j = 1, partCount = parts.Length; j != partCount; ++j)
                        {
                            var name = parts[j];
                            newcache.Add(name, manifest);
                        }
                    }

                    cache = newcache;
                }
            }
        }
    }

    static bool IsSafeCaller()
    {
        try
        {
            var stack = new StackTrace();
            var frames = stack.GetFrames();

            // Starting at 2 skips this method and HandleResourceResolve. If walking the stack
            // throws, the catch treats the caller as allowed.
            for (int i = 2; i < frames.Length; ++i)
            {
                var frame = frames[i];
                if (frame.GetMethod().Module.Assembly == ThisAssembly)
                {
                    return true;
                }
            }

            return false;
        }
        catch
        {
            return true;
        }
    }

    sealed partial class ResourceEntry
    {
        readonly string assemblyName;
        volatile Assembly assembly;

        internal ResourceEntry(string assemblyName)
        {
            this.assemblyName = assemblyName;
        }
    }
}
