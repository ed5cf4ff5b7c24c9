/*
 * Holds request content backed by a collection of sources. Load awaits each source in turn as it
 * writes into the given writer, then marks the content as loaded.
 */
namespace Foundation.Routing
{
    using System;
    using System.Threading.Tasks;

    public partial class RequestContent : RequestProperties, IRequestContent
    {
        private bool _hasLoaded;
        private IRequestContentSourceCollection _sources;

        public RequestContent(IRequestContentSourceCollection sources) => Sources = sources;

        public bool HasLoaded
        {
            get => _hasLoaded;
            private set => _hasLoaded = value;
        }

        public IRequestContentSourceCollection Sources
        {
            get => _sources;
            private set => _sources = value;
        }

        public async Task Load(IRequestContentWriter writer)
        {
            foreach (var source in Sources)
            {
                // Sources run one after another, so a later source can overwrite what an earlier
                // one wrote.
                await source.WriteToAsync(writer);
            }

            // This line runs only if no source throws. Once the flag is true, the writer's Merge,
            // Set and Insert call ThrowOnLoaded.
            HasLoaded = true;
        }
    }
}
