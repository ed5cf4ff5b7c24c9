/*
 * Request body that names the recipient by Id and carries a nullable CancelPayments flag; both can
 * be set but not read from outside.
 */
using Enterprise.Serialization;

namespace Core.Consumer.P2P.Recipients {
    [ DataRoot ( "request" ) ]
    public class RecipientDeletion {
        [ DataProperty ( "id", DataSetType.Update, DataSetType.None ) ]
        public string Id { private get; set; }

        [ DataProperty ( "cancel_payments", DataSetType.Update, DataSetType.None ) ]
        public bool? CancelPayments { private get; set; }
    }
}
