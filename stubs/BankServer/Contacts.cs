// Stand-in for the bank's online-banking server: the customer's contact information (rest/contacts/*): e-mail addresses, phones, SMS.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Enterprise.Security.Authentication;
using Enterprise.Security.Authentication.Challenges;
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

    [DataRoot("response")]
    public class CountryCodesResponse : Ack
    {
        [DataProperty("country_codes", DataSetType.Content)]
        public CountryDialingCodeCollection Codes { get; set; }
    }

    public partial class Bank
    {
        public List<CountryDialingCode> CountryCodes { get; set; } = new List<CountryDialingCode>();
    }

    public static class ContactEndpoints
    {
        // The SMS verification codes sent and not yet used, by customer and phone number.
        static readonly ConcurrentDictionary<(Customer, string), string> codes = new ConcurrentDictionary<(Customer, string), string>();

        public static void Map(WebApplication app, Bank bank)
        {
            app.MapPost("/rest/contacts", (HttpContext context) => Signed(bank, context, c => Contacts(c, true, null)));

            app.MapPost("/rest/contacts/email", async (HttpContext context) =>
            {
                var email = await Server.Read<EmailAddress>(context.Request);
                return Signed(bank, context, c => SaveEmail(c, email));
            });

            app.MapPost("/rest/contacts/countries", (HttpContext context) => Server.WithCustomer(bank, context, _ =>
                Server.Write(new CountryCodesResponse { Success = true, StatusCode = 200, Codes = new CountryDialingCodeCollection(bank.CountryCodes) })));

            app.MapPost("/rest/contacts/phone", async (HttpContext context) =>
            {
                var phone = await Server.Read<PhoneNumber>(context.Request);
                return Signed(bank, context, c => SavePhone(bank, c, phone));
            });

            app.MapPost("/rest/contacts/phone/delete", async (HttpContext context) =>
            {
                var phone = await Server.Read<PhoneNumber>(context.Request);
                return Signed(bank, context, c => DeletePhone(c, phone?.Id));
            });

            app.MapPost("/rest/contacts/sms", async (HttpContext context) =>
            {
                var phone = await Server.Read<PhoneNumber>(context.Request);
                return Signed(bank, context, c => SendCode(c, phone?.Number));
            });

            app.MapPost("/rest/contacts/sms/verify", async (HttpContext context) =>
            {
                var answer = await Server.Read<Response>(context.Request);
                return Signed(bank, context, c => VerifyCode(c, answer));
            });
        }

        static IResult Signed(Bank bank, HttpContext context, Func<Customer, ContactsResponse> work)
        {
            return Server.WithCustomer(bank, context, customer => Server.Write(work(customer)));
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

        // Adds a phone (no id) or changes one: its digits must fit the country's length; a number already on file is refused.
        static ContactsResponse SavePhone(Bank bank, Customer c, PhoneNumber phone)
        {
            string digits = new string((phone?.Number ?? "").Where(char.IsDigit).ToArray());
            var country = bank.CountryCodes.FirstOrDefault(k => k.Code == phone?.Country?.Code);
            if (country == null) return Contacts(c, false, "Select a country code.", 400);
            if (digits.Length < (country.Min_Digits ?? 1) || digits.Length > (country.Max_Digits ?? 15))
                return Contacts(c, false, "Enter a valid phone number.", 400);
            if (c.Phones.Any(p => p.Id != phone.Id && p.Number == digits && p.Country?.Code == country.Code))
                return Contacts(c, false, "This phone number is already on file.", 409);
            var entry = c.Phones.FirstOrDefault(p => p.Id == phone.Id && phone.Id != null);
            if (entry == null)
            {
                if (phone.Id != null) return Contacts(c, false, "No such phone number.", 404);
                entry = new PhoneNumber { Id = "P" + (c.Phones.Select(p => int.TryParse(p.Id?.Substring(1), out int n) ? n : 0).DefaultIfEmpty().Max() + 1), Ordinal = (short)c.Phones.Count, IsPrimary = c.Phones.Count == 0, IsEnabled = true, From = DateTime.UtcNow };
                c.Phones.Add(entry);
            }
            if (entry.Number != digits || entry.Country?.Code != country.Code) { entry.AllowChallenges = null; entry.VerifiedOn = null; }
            entry.Number = digits;
            entry.Tag = phone.Tag;
            entry.Country = new global::Bank.Online.Geography.CountryCallingCode { Digits = country.Digits, Code = country.Code, Name = country.Name };
            entry.LineType = phone.LineType;
            entry.UsageType = phone.UsageType;
            entry.IsSMSEligible = phone.LineType?.Value != PhoneLineType.Landline;
            return Contacts(c, true, "Your phone number has been saved.");
        }

        // A phone with SMS alerts on cannot be deleted.
        static ContactsResponse DeletePhone(Customer c, string id)
        {
            var entry = c.Phones.FirstOrDefault(p => p.Id == id);
            if (entry == null) return Contacts(c, false, "No such phone number.", 404);
            if (entry.AllowChallenges == true) return Contacts(c, false, "Disable SMS for this number before deleting it.", 409);
            c.Phones.Remove(entry);
            return Contacts(c, true, "Your phone number has been deleted.");
        }

        // Texts a new verification code to a phone of the customer's that can take SMS.
        static ContactsResponse SendCode(Customer c, string number)
        {
            var entry = c.Phones.FirstOrDefault(p => p.Number == number);
            if (entry == null) return Contacts(c, false, "No such phone number.", 404);
            if (entry.IsSMSEligible != true) return Contacts(c, false, "This phone cannot receive text messages.", 400);
            string code = RandomNumberGenerator.GetInt32(100000, 999999).ToString();
            codes[(c, number)] = code;
            Outbox.Send("+" + entry.Country?.Digits + number, code);
            return Contacts(c, true, "We sent a verification code to ***-" + number.Substring(Math.Max(0, number.Length - 4)) + ".");
        }

        // The code sent to the phone turns SMS on for it; a wrong code is refused.
        static ContactsResponse VerifyCode(Customer c, Response answer)
        {
            string number = answer?.Properties.TryGetValue("number", out var n) == true ? n : null;
            var entry = c.Phones.FirstOrDefault(p => p.Number == number);
            if (entry == null || !codes.TryGetValue((c, number), out var code)) return Contacts(c, false, "Request a verification code first.", 400);
            if (answer.Value?.Trim() != code) return Contacts(c, false, "The verification code you entered is incorrect.", 400);
            codes.TryRemove((c, number), out _);
            entry.AllowChallenges = true;
            entry.VerifiedOn = DateTime.UtcNow;
            return Contacts(c, true, "SMS is enabled for this phone.");
        }

        // Sign-in offers the customer to add an e-mail address while none is on file.
        public static string[] Offers(Customer c) => c.Emails.Count == 0 && string.IsNullOrEmpty(c.Email) ? new[] { "emailoffer" } : new string[0];

        // The offer's answer: declined, or the address to keep (null), or why it is refused.
        public static string TakeOfferedEmail(Customer c, UserAgreement answer)
        {
            if (answer?.Decision?.Value != UserAgreementDecision.Accept) return null;
            answer.Properties.TryGetValue("Registration.Contact.Primary.Identifier", out var address);
            answer.Properties.TryGetValue("Registration.Contact.Primary.Label", out var label);
            ContactsResponse saved;
            lock (c) saved = SaveEmail(c, new EmailAddress { Address = address, Tag = label });
            if (saved.Success) c.Email = c.Emails[0].Address;
            return saved.Success ? null : saved.Message;
        }
    }
}
