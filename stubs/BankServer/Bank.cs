// Stand-in for the bank's online-banking server: the in-memory bank, seeded from bank.json.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json;

namespace BankServer
{
    public partial class Bank
    {
        public List<Customer> Customers { get; set; } = new List<Customer>();
        public List<Branch> Locations { get; set; } = new List<Branch>();
        public List<DateTime> Holidays { get; set; } = new List<DateTime>();
        readonly ConcurrentDictionary<string, Customer> sessions = new ConcurrentDictionary<string, Customer>();

        public static Bank Load()
        {
            string path = Path.Combine(AppContext.BaseDirectory, "bank.json");
            return JsonSerializer.Deserialize<Bank>(File.ReadAllText(path), new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
        }

        public Customer Find(string userName)
        {
            return Customers.FirstOrDefault(c => string.Equals(c.UserName, userName, StringComparison.OrdinalIgnoreCase));
        }

        public string Open(Customer customer)
        {
            string token = Convert.ToHexString(RandomNumberGenerator.GetBytes(24));
            sessions[token] = customer;
            return token;
        }

        public Customer Session(string token) => sessions.TryGetValue(token, out var c) ? c : null;

        public void Close(string token) => sessions.TryRemove(token, out _);
    }

    public partial class Customer
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public bool Locked { get; set; }
        public int FailedAttempts { get; set; }
        public List<Account> Accounts { get; set; } = new List<Account>();
        public List<Payee> Payees { get; set; } = new List<Payee>();
        public List<Transfer> Transfers { get; set; } = new List<Transfer>();
        public List<Payment> Payments { get; set; } = new List<Payment>();
        public List<DebitCard> DebitCards { get; set; } = new List<DebitCard>();
        public List<Statement> Statements { get; set; } = new List<Statement>();
        public List<Core.Contacts.vNext.EmailAddress> Emails { get; set; } = new List<Core.Contacts.vNext.EmailAddress>();
        public List<Core.Contacts.vNext.PhoneNumber> Phones { get; set; } = new List<Core.Contacts.vNext.PhoneNumber>();
    }

    public class Account
    {
        public int Id { get; set; }
        public string Number { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public decimal Balance { get; set; }
        public decimal Available { get; set; }
        public decimal Rate { get; set; }
        public decimal Limit { get; set; }
        public decimal PaymentDue { get; set; }
        public DateTime? DueDate { get; set; }
        public List<Transaction> Transactions { get; set; } = new List<Transaction>();
    }

    public class Transaction
    {
        public int Id { get; set; }
        public DateTime Date { get; set; }
        public string Description { get; set; }
        public decimal Amount { get; set; }
        public bool Pending { get; set; }
    }

    public class Payee
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Nickname { get; set; }
        public string AccountNumber { get; set; }
    }

    public class Transfer
    {
        public int Id { get; set; }
        public int From { get; set; }
        public int To { get; set; }
        public decimal Amount { get; set; }
        public DateTime Date { get; set; }
        public string Frequency { get; set; }
        public string Memo { get; set; }
        public DateTime? Thru { get; set; }
        public int? Occurrences { get; set; }
        public int Processed { get; set; }
        public string Status { get; set; } = "Scheduled";
    }

    public class Payment
    {
        public int Id { get; set; }
        public int Payee { get; set; }
        public int From { get; set; }
        public decimal Amount { get; set; }
        public DateTime Date { get; set; }
        public string Status { get; set; }
        public string Memo { get; set; }
    }

    public partial class DebitCard
    {
        public int Id { get; set; }
        public string Number { get; set; }
        public int Account { get; set; }
        public bool Enabled { get; set; }
        public decimal DailyLimit { get; set; }
        public string Expires { get; set; }
    }

    public class Statement
    {
        public int Id { get; set; }
        public int Account { get; set; }
        public DateTime Period { get; set; }
        public string Kind { get; set; }
    }

    public class Branch
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Phone { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public bool Atm { get; set; }
        public string Hours { get; set; }
    }
}
