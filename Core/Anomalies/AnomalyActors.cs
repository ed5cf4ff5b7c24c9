/*
 * Set of actor names serialized under the "actors" root, with predefined Client and Service
 * values.
 */
using System.Collections.Generic;

using Core.Anomalies;

using Enterprise.Serialization;

using model = Core.Common.Operations.Model;

namespace Core.Anomalies
{
    [DataRoot("actors")]
    public class AnomalyActors : HashSet<string>
    {
        #region Fields

        /// <summary>
        /// Each value is its own field name through nameof, so Client holds "Client".
        /// </summary>
        public static readonly string Client = nameof(Client);
        public static readonly string Service = nameof(Service);

        #endregion
    }
}
