/*
 * A List of IRecipient that also implements IRecipientCollection. Its three constructors pass
 * their arguments straight to List, so List's own rules for capacity and for the source collection
 * apply.
 */
using System.Collections.Generic;
using Enterprise.Serialization;

namespace Core.Consumer.P2P.Recipients {
    [ DataRoot ( "recipients" ) ]
    public class RecipientCollection : List<IRecipient>, IRecipientCollection {
        public RecipientCollection () { }
        public RecipientCollection ( int capacity ) : base ( capacity ) { }
        public RecipientCollection ( IEnumerable<IRecipient> collection ) : base ( collection ) { }
    }
}
