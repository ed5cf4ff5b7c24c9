/*
 * Holds one alert condition, an operation paired with an optional decimal. Both are read and
 * written through the DataProperty keys "operation" and "value", under the root name "condition".
 */
using Enterprise.Serialization;
namespace Core.Common.Public.Alerts
{
    [DataRoot("condition")]
    public class AlertCondition
    {

        private AlertOperation operationField;

        /// <summary>
        /// Nullable, so an absent value stays null rather than becoming 0m.
        /// </summary>
        private System.Nullable<decimal> valueField;

        [DataProperty("operation", DataSetType.Always, DataSetType.None)]
        public AlertOperation Operation
        {
            get { return operationField; }
            set { operationField = value; }
        }

        [DataProperty("value", DataSetType.Always, DataSetType.None)]
        public System.Nullable<decimal> Value
        {
            get { return valueField; }
            set { valueField = value; }
        }
    }
}
