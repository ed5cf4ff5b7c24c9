// Stand-in for the bank's online-banking server: low-balance alerts (rest/alerts/*) on the customer's checking and savings accounts.
using System;
using System.Collections.Generic;
using System.Linq;
using Core.Common.Public.Alerts;
using Core.Contacts.vNext;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace BankServer
{
    public partial class Customer
    {
        public List<LowBalanceAlert> LowBalanceAlerts { get; set; } = new List<LowBalanceAlert>();
    }

    public static class AlertEndpoints
    {
        public static void Map(WebApplication app, Bank bank)
        {
            app.MapPost("/rest/alerts/lowbalance", (HttpContext c) => Server.WithCustomer(bank, c, cu => Server.Write(List(cu, false))));
            app.MapPost("/rest/alerts/contacts", (HttpContext c) => Server.WithCustomer(bank, c, cu => Server.Write(List(cu, false))));
            app.MapPost("/rest/alerts/devices", (HttpContext c) => Server.WithCustomer(bank, c, cu => Server.Write(List(cu, true))));
            app.MapPost("/rest/alerts/lowbalance/save", async (HttpContext c) =>
            {
                var alert = await Server.Read<LowBalanceAlert>(c.Request);
                return Server.WithCustomer(bank, c, cu => Save(cu, alert));
            });
            app.MapPost("/rest/alerts/lowbalance/status", async (HttpContext c) =>
            {
                var alert = await Server.Read<LowBalanceAlert>(c.Request);
                return Server.WithCustomer(bank, c, cu => Status(cu, alert));
            });
        }

        static bool Eligible(Account a) => a.Type == "Checking" || a.Type == "Savings";

        // The eligible accounts, each with its alert (a new one is off at no threshold); pushOnly: the ones sent to a device.
        static LowBalanceAlertResponse List(Customer c, bool pushOnly)
        {
            var alerts = new LowBalanceAlertCollection();
            foreach (var a in c.Accounts.Where(Eligible))
            {
                var set = c.LowBalanceAlerts.FirstOrDefault(x => x.AccountId == a.Id.ToString());
                if (pushOnly && set?.IsPushNotificationsEnabled != true) continue;
                alerts.Add(new LowBalanceAlert
                {
                    AccountId = a.Id.ToString(), NickName = a.Name, AccountNumberLast4 = a.Number.Substring(a.Number.Length - 4), Balance = a.Available,
                    AlertAmount = set?.AlertAmount ?? 0, IsEmailAlertsEnabled = set?.IsEmailAlertsEnabled == true,
                    IsPushNotificationsEnabled = set?.IsPushNotificationsEnabled == true, IsEnabled = set?.IsEnabled == true, DeviceName = set?.DeviceName
                });
            }
            return new LowBalanceAlertResponse { Success = true, StatusCode = 200, Alerts = alerts, Emails = new EmailAddressCollection(c.Emails.OrderBy(e => e.Ordinal)) };
        }

        static IResult Fail(string message, int status = 400) => Server.Write(new LowBalanceAlertResponse { Success = false, StatusCode = status, Message = message });

        // Sets the account's alert: a threshold above zero, at least one way to send it, e-mail only to a verified address.
        static IResult Save(Customer c, LowBalanceAlert alert)
        {
            if (alert == null || !c.Accounts.Any(a => Eligible(a) && a.Id.ToString() == alert.AccountId)) return Fail("No such account.", 404);
            if (alert.AlertAmount <= 0) return Fail("Enter an amount above zero.");
            if (!alert.IsEmailAlertsEnabled && !alert.IsPushNotificationsEnabled) return Fail("Choose e-mail or push notification.");
            if (alert.IsEmailAlertsEnabled && !c.Emails.Any(e => e.VerifiedOn != null)) return Fail("There is no verified e-mail address.");
            c.LowBalanceAlerts.RemoveAll(x => x.AccountId == alert.AccountId);
            c.LowBalanceAlerts.Add(new LowBalanceAlert
            {
                AccountId = alert.AccountId, AlertAmount = alert.AlertAmount, IsEmailAlertsEnabled = alert.IsEmailAlertsEnabled,
                IsPushNotificationsEnabled = alert.IsPushNotificationsEnabled, IsEnabled = true, DeviceName = alert.IsPushNotificationsEnabled ? alert.DeviceName : null
            });
            return Server.Write(List(c, false));
        }

        // Turns a set alert off or on again; an account with no alert set has nothing to turn on.
        static IResult Status(Customer c, LowBalanceAlert alert)
        {
            var set = c.LowBalanceAlerts.FirstOrDefault(x => x.AccountId == alert?.AccountId);
            if (set == null) return Fail("No alert is set on this account.", 404);
            set.IsEnabled = alert.IsEnabled;
            return Server.Write(List(c, false));
        }
    }
}
