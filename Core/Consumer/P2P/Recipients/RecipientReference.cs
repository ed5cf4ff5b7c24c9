/*
 * Pairs a recipient Id with its display text. Unlike the field-backed classes nearby, the explicit
 * IRecipientReference members call the private auto-property getters, which they can do because
 * they run inside the class.
 */
using Enterprise.Serialization;

namespace Core.Consumer.P2P.Recipients {
    [ DataRoot ]
    public class RecipientReference : IRecipientReference {
        [ DataProperty ( "id", DataSetType.Update, DataSetType.None ) ]
        public string Id { private get; set; }

        [ DataProperty ( "display_as", DataSetType.Update, DataSetType.None ) ]
        public string DisplayAs { private get; set; }
        string IRecipientReference.Id { get { return Id; } }
        string IRecipientReference.DisplayAs { get { return DisplayAs; } }
    }
}
