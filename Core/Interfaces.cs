// Stand-in: interfaces whose implementing classes exist, with the members used through them.
using System;
using Enterprise;
using Enterprise.Serialization;

namespace Core.Consumer.Accounts
{
    public interface IFinancialAccountComponent { }
}

namespace Bank.Online.Accounts
{
    [DataRoot("feature", DefaultType = typeof(Features.LineOfCredit))]
    public interface IAccountFeature { }
}

namespace Bank.Online.DebitCards
{
    [DataRoot("restrictions", DefaultType = typeof(DebitCardRestrictions))]
    public interface IDebitCardRestrictions
    {
        bool? All { get; }
        bool? ATM { get; }
        bool? International { get; }
        bool? InStore { get; }
        bool? Online { get; }
        decimal? Limit { get; }
    }
}

namespace Bank.Online.Enrollment
{
    public interface IServiceEnrollment
    {
        Enum<OptInDecision> Decision { get; }
        DateTime? LastChanged { get; }
        bool AgreeToTerms { get; set; }
        TermsAndConditionsType? TermsType { get; set; }
        string Uri { get; set; }
    }
}

namespace Online.Consumer.TaxDocs.Form
{
    public interface IFormCollection : System.Collections.IEnumerable { }
}

namespace Bank.Online.Deposits
{
    public interface IDepositImage { }
}

namespace Bank.Online.Accounts
{
    public interface ISortableTransaction { }
}
