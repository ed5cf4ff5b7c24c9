// Stand-in for the bank's online-banking server: the customer's contact information (rest/contacts/*): e-mail addresses, phones, SMS.
using System;
using System.Linq;
using Core.Contacts.vNext;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace BankServer
{
    [DataRoot("response")]
    public class ContactsResponse : Ack
    {
        [DataProperty("email_addresses", DataSetType.Content)]
        public EmailAddressCollection Emails { get; set; }
        [DataProperty("phone_numbers", DataSetType.Content)]
        public PhoneNumberCollection Phones { get; set; }
    }

    public static class ContactEndpoints
    {
        public static void Map(WebApplication app, Bank bank)
        {
            app.MapPost("/rest/contacts", (HttpContext context) => Signed(bank, context, c => Contacts(c, true, null)));

            app.MapPost("/rest/contacts/email", async (HttpContext context) =>
            {
                var email = await Server.Read<EmailAddress>(context.Request);
                return Signed(bank, context, c => SaveEmail(c, email));
            });
        }

        static IResult Signed(Bank bank, HttpContext context, Func<Customer, ContactsResponse> work)
        {
            var customer = Server.Customer(bank, context.Request);
            if (customer == null) return Results.Unauthorized();
            lock (customer) return Server.Write(work(customer));
        }

        static ContactsResponse Contacts(Customer c, bool success, string message, int status = 200)
        {
            return new ContactsResponse
            {
                Success = success, StatusCode = status, Message = message,
                Emails = new EmailAddressCollection(c.Emails.OrderBy(e => e.Ordinal)),
                Phones = new PhoneNumberCollection(c.Phones.OrderBy(p => p.Ordinal)),
            };
        }

        // Adds an address (no id) or changes one; an address already on file for another entry is refused.
        static ContactsResponse SaveEmail(Customer c, EmailAddress email)
        {
            string address = email?.Address?.Trim();
            if (string.IsNullOrEmpty(address) || !address.Contains('@'))
                return Contacts(c, false, "Enter a valid e-mail address.", 400);
            if (c.Emails.Any(e => e.Id != email.Id && string.Equals(e.Address, address, StringComparison.OrdinalIgnoreCase)))
                return Contacts(c, false, "This e-mail address is already on file.", 409);
            var entry = c.Emails.FirstOrDefault(e => e.Id == email.Id && email.Id != null);
            if (entry == null)
            {
                if (email.Id != null) return Contacts(c, false, "No such e-mail address.", 404);
                entry = new EmailAddress { Id = "E" + (c.Emails.Count + 1), Ordinal = (short)c.Emails.Count, IsPrimary = c.Emails.Count == 0, IsEnabled = true, From = DateTime.UtcNow };
                c.Emails.Add(entry);
            }
            entry.Address = address;
            entry.Tag = email.Tag;
            return Contacts(c, true, "Your e-mail address has been saved.");
        }
    }
}
