/*
 * Anomaly result for IRecipientPage under the "anomaly" root; End and Recipients both always
 * return null.
 */
using Core.Anomalies;
using Enterprise.Serialization;

namespace Core.Consumer.P2P.Recipients {
    [ DataRoot ( "anomaly" ) ]
    public class RecipientPageAnomaly : Anomaly, IRecipientPage {
        bool? IRecipientPage.End { get { return null; } }
        IRecipientCollection IRecipientPage.Recipients { get { return null; } }
    }
}
