using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Foundation.ServiceModel
{
    /// <summary>
    /// Helpers for managing anomalies
    /// </summary>
    public static class AnomalyHelpers
    {
        static string _defaultMessageCatalog = "~/Anomalies.en-US.json";

        /// <summary>
        /// Gets or sets the default messages catalog
        /// </summary>
        public static string DefaultMessageCatalog
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _defaultMessageCatalog = value; }
        }

        /// <summary>
        /// Append anomalies from a collection to another
        /// </summary>
        /// <param name="destination">The destination container where anomalies are appended</param>
        /// <param name="raised">The collection of raised anomalies that will be appended</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Append(IAnomalyContainer destination, IEnumerable<IAnomalyDetail> raised)
        {
            // Anomalies already instantized
            var instances = raised.Where(x => x.Anomaly != null).ToArray();
            // When no raised detail carries an anomaly there is nothing to resolve or append, and
            // the destination is left untouched.
            if (instances.Length == 0) return;

            // Complete the message when the anomaly requires information from a catalog
            var detail = instances.FirstOrDefault();

            // The first detail's resource set picks the catalog culture for the whole batch. A
            // blank or whitespace value falls back to the application culture.
            string language = detail.ResourceSet;
            var culture = string.IsNullOrWhiteSpace(language) ? AppScope.CultureInfo : AppScope.GetCultureOrDefault(language);
            // The loaded flag gates every message lookup below; when it is false, the catalog is
            // never consulted.
            bool loaded = AppScope.TryLoadAnomaliesCatalog(_defaultMessageCatalog, culture, true, out var catalog);

            // Messages are resolved for every instance, but only those carrying the Send flag get
            // the container and are appended.
            foreach (var anomaly in instances)
            {
                // When successfully loaded, we try to resolve the message
                if (loaded && anomaly.Message == null)
                {
                    // Only details with a null message are completed. A code missing from the
                    // catalog leaves the anomaly's message as it was.
                    if (catalog.TryGetString(anomaly.Anomaly.Code, out string message))
                    {
                        anomaly.Anomaly.Message = message;
                    }
                }

                // Associate the container when it's not due to be thrown
                if ((anomaly.Throw & AnomalyActors.Send) == AnomalyActors.Send)
                    anomaly.Container = destination;
            }

            // Only add what's meant to be added
            destination.Anomalies.AddRange(instances.Where(x => (x.Throw & AnomalyActors.Send) == AnomalyActors.Send).Select(x => x.Anomaly));
        }
    }
}
