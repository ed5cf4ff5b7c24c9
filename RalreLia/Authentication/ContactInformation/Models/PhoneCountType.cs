/*
 * Phone count in three buckets; No_Phone is zero, so defaults read as none.
 */
namespace RalreLia.Authentication.ContactInformation.Models
{
    public enum PhoneCount { No_Phone, One_Phone, Multiple_Phone };
}
