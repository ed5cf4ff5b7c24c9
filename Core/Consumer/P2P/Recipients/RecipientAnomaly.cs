/*
 * Implements IRecipient for an anomaly result: it derives from Anomaly and uses the "anomaly"
 * root. Every member returns an empty value, null for references and nullable dates and false for
 * the two notification flags, except Id and From, which are computed on each read.
 */
using System;
using Core.Anomalies;
using Core.Consumer.P2P.Payments;
using Enterprise.Serialization;
using Xamarin.Forms;
using Bank.Online.Attributes;
using Bank.Online.Contacts;

namespace Core.Consumer.P2P.Recipients {
    [ DataRoot ( "anomaly" ) ]
    public class RecipientAnomaly : Anomaly, IRecipient {
        /// <summary>
        /// Looks up the resource keyed ComponentRecipientAnomalyIdTitle in the current application
        /// and prefixes its Value with "__anomaly__". If the resource is not a TitleAttribute, as
        /// gives null, ?. keeps the result null, and the Id is just "__anomaly__". The lookup needs
        /// Application.Current to be set.
        /// </summary>
        string IRecipient.Id {
            get {
                var resource = Application.Current.Resources[ "ComponentRecipientAnomalyIdTitle" ];
                var id = resource as TitleAttribute;
                return "__anomaly__" + id?.Value; 
            }
        }
        DateTime IRecipient.From {
            // Returns the local clock time at the moment of each read, so two reads of the same
            // anomaly give different values.
            get { return DateTime.Now; }
        }
        DateTime? IRecipient.Thru {
            get { return null; }
        }
        DateTime? IRecipient.Modified {
            get { return null; }
        }
        DateTime? IRecipient.LastUsed {
            get { return null; }
        }
        DateTime? IRecipient.Verified {
            get { return null; }
        }
        IP2PRecipientPayment IRecipient.NextPayment {
            get { return null; }
        }
        IP2PRecipientPayment IRecipient.LastPayment {
            get { return null; }
        }
        string IRecipient.DisplayAs {
            get { return null; }
        }
        string IRecipient.GivenName {
            get { return null; }
        }
        string IRecipient.Surname {
            get { return null; }
        }
        string IRecipient.Nickname {
            get { return null; }
        }
        string IRecipient.EmailAddress {
            get { return null; }
        }
        bool IRecipient.SendEmailNotifications {
            get { return false; }
        }
        PhoneNumber IRecipient.Phone {
            get { return null; }
        }
        bool IRecipient.SendSmsNotifications {
            get { return false; }
        }
        string IRecipient.DefaultSecurityQuestion {
            get { return null; }
        }
        string IRecipient.DefaultSecurityAnswer {
            get { return null; }
        }
    }
}
