/*
 * Lets an Anomaly stand where an IContactInformation is expected. Every interface member is
 * implemented explicitly and returns null, so code that reads contact fields through the interface
 * sees each one as absent. Because the implementations are explicit, these members are reachable
 * only through an IContactInformation reference and not on the class itself. The class is abstract
 * and serves as the base for EmailAddressAnomaly and PhoneNumberAnomaly.
 */
using System;
using Enterprise.Serialization;
using Core.Anomalies;
using Bank.Online.Contacts;

namespace Core.Contacts.vNext
{
    public abstract class ContactInformationAnomaly : Anomaly, IContactInformation
    {
        string IContactInformation.Id
        {
            get { return null; }
        }

        string IContactInformation.Tag
        {
            get { return null; }
        }

        short? IContactInformation.Ordinal
        {
            get { return null; }
        }

        bool? IContactInformation.IsEnabled
        {
            get { return null; }
        }

        bool? IContactInformation.IsPrimary
        {
            get { return null; }
        }

        bool? IContactInformation.AllowSolicitation
        {
            get { return null; }
        }

        bool? IContactInformation.AllowChallenges
        {
            get { return null; }
        }

        DateTime? IContactInformation.From
        {
            get { return null; }
        }

        DateTime? IContactInformation.Thru
        {
            get { return null; }
        }

        DateTime? IContactInformation.VerifiedOn
        {
            get { return null; }
        }
    }
}
