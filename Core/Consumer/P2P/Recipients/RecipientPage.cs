/*
 * One page of recipients: a nullable End flag and an IRecipientCollection. Public setters fill the
 * fields, and the explicit IRecipientPage members return them unchanged, so either may be null if
 * it was never set.
 */
using Enterprise.Serialization;

namespace Core.Consumer.P2P.Recipients {
    [ DataRoot ( "recipients" )]
    public class RecipientPage : IRecipientPage {
        private bool? end;
        private IRecipientCollection recipients;
        [ DataProperty ( "end", DataSetType.Update, DataSetType.None ) ]
        public bool? End { private get { return end; } set { end = value; } }
        [ DataProperty ( "recipients", DataSetType.Update, DataSetType.None ) ]
        public IRecipientCollection Recipients { private get { return recipients; } set { recipients = value; } }
        bool? IRecipientPage.End { get { return end; } }
        IRecipientCollection IRecipientPage.Recipients { get { return recipients; } }
    }
}
