// Stand-in for the bank's online-banking server: the rewards checking program (rest/rewards/*), computed from the accounts' posted purchases; settings seeded under "rewards".
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Online.Consumer.Rewards;

namespace BankServer
{
    public class RewardsProgram
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public decimal Rate { get; set; }
        public decimal YearlyLimit { get; set; }
        public decimal PayoutIncrement { get; set; }
        public List<string> Types { get; set; } = new List<string>();
        public List<string> ListedTypes { get; set; } = new List<string>();
        public List<int> Closed { get; set; } = new List<int>();
    }

    public partial class Bank
    {
        public RewardsProgram Rewards { get; set; } = new RewardsProgram();
    }

    public static class RewardsEndpoints
    {
        public static void Map(WebApplication app, Bank bank)
        {
            app.MapPost("/rest/rewards/accounts", (HttpContext c) => Server.WithCustomer(bank, c, cu => Server.Write(new AccountRewardsAccountsAnswer
            {
                Success = true,
                Accounts = cu.Accounts.Where(a => bank.Rewards.ListedTypes.Contains(a.Type)).Select(a => new AccountRewardsAccount { Id = a.Number, Name = a.Name }).ToList()
            })));
            foreach (var path in new[] { "/rest/rewards/summary", "/rest/rewards/account" })
                app.MapPost(path, async (HttpContext c) =>
                {
                    var request = await Server.Read<AccountRewardsRequest>(c.Request);
                    return OfAccount(bank, c, request);
                });
            app.MapPost("/rest/rewards/customer", (HttpContext c) => Server.WithCustomer(bank, c, cu =>
            {
                var enrolled = cu.Accounts.FirstOrDefault(a => bank.Rewards.Types.Contains(a.Type) && !bank.Rewards.Closed.Contains(a.Id));
                return Server.Write(enrolled == null ? new AccountRewardsAnswer { Success = false, Message = "No account of yours is enrolled in rewards." }
                    : new AccountRewardsAnswer { Success = true, Rewards = Compute(bank.Rewards, enrolled, DateTime.Now) });
            }));
        }

        static IResult OfAccount(Bank bank, HttpContext c, AccountRewardsRequest request)
        {
            return Server.WithCustomer(bank, c, cu => Server.Write(cu.Accounts.FirstOrDefault(a => a.Number == request?.Id) is Account a
                ? new AccountRewardsAnswer { Success = true, Rewards = Compute(bank.Rewards, a, DateTime.Now) }
                : new AccountRewardsAnswer { Success = false, Message = "No such account." }));
        }

        // The program pays Rate of each month's posted purchases (transfers are no purchases) on the first of the next month, up to YearlyLimit a year.
        public static AccountRewardsResponse Compute(RewardsProgram p, Account a, DateTime now)
        {
            var r = new AccountRewardsResponse { Id = a.Number, ProgramName = p.Name, ProgramDescription = p.Description, IsActive = p.Types.Contains(a.Type), IsClosed = p.Closed.Contains(a.Id) };
            if (!r.IsActive) return r;
            var thisMonth = new DateTime(now.Year, now.Month, 1);
            var months = a.Transactions.Where(t => t.Amount < 0 && !t.Pending && !t.Description.StartsWith("Transfer", StringComparison.OrdinalIgnoreCase))
                .GroupBy(t => new DateTime(t.Date.Year, t.Date.Month, 1))
                .Select(g => (Month: g.Key, Earned: Math.Round(-g.Sum(t => t.Amount) * p.Rate, 2, MidpointRounding.AwayFromZero))).OrderBy(m => m.Month).ToList();
            decimal Capped(IEnumerable<(DateTime Month, decimal Earned)> rows) => rows.GroupBy(m => m.Month.Year).Sum(y => Math.Min(p.YearlyLimit, y.Sum(m => m.Earned)));
            var year = months.Where(m => m.Month.Year == now.Year).ToList();
            r.DateAdded = a.Transactions.Count == 0 ? now.Date : a.Transactions.Min(t => t.Date);
            r.CurrentYearLimit = p.YearlyLimit;
            r.PayoutIncrementAmount = p.PayoutIncrement;
            r.CurrentYearEarned = Capped(year);
            r.CurrentYearPaid = Capped(year.Where(m => m.Month < thisMonth));
            r.CurrentYearRemainingEligibleRewards = p.YearlyLimit - r.CurrentYearEarned;
            r.RewardsPaidLifetime = Capped(months.Where(m => m.Month < thisMonth));
            r.NextPayoutDate = thisMonth.AddMonths(1);
            r.ResetDate = new DateTime(now.Year + 1, 1, 1);
            var last = months.LastOrDefault(m => m.Month < thisMonth);
            r.LastPayoutDate = last.Month == default ? default : last.Month.AddMonths(1);
            r.LastPayoutAmount = last.Earned;
            r.InterestEarnedCurrentYear = a.Transactions.Where(t => t.Date.Year == now.Year && t.Amount > 0 && t.Description.StartsWith("Interest", StringComparison.OrdinalIgnoreCase)).Sum(t => t.Amount);
            r.AllRefundsCurrentYear = a.Transactions.Where(t => t.Date.Year == now.Year && t.Amount > 0 && t.Description.Contains("refund", StringComparison.OrdinalIgnoreCase)).Sum(t => t.Amount);
            return r;
        }
    }
}
