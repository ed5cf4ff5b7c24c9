/*
 * E-mail count in three buckets; No_Email is zero, so defaults read as none.
 */
namespace RalreLia.Authentication.ContactInformation.Models
{
    public enum EmailCount { No_Email, One_Email, Multiple_Email };
}
