using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Reflection.Emit;

using Enterprise.Serialization;

namespace Enterprise
{
    /// <summary>
    /// Serializer
    /// </summary>
    public static class Serializer
    {
        #region Constructors

        #endregion

        #region Methods

        /// <summary>
        /// Jsons the contract.
        /// </summary>
        /// <param name="graph">The graph.</param>
        /// <param name="output">The output.</param>
        /// <param name="options">The options.</param>
        public static void JsonContract(object graph, StringBuilder output, JsonSerializationOptions options = null)
        {
        }

        /// <summary>
        /// Jsons the contract.
        /// </summary>
        /// <param name="graph">The graph.</param>
        /// <param name="writer">The writer.</param>
        /// <param name="options">The options.</param>
        public static void JsonContract(object graph, TextWriter writer, JsonSerializationOptions options = null)
        {
        }
        #endregion
    }
}
