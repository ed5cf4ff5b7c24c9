/*
 * Flag values for user protections, each tied through the Enrollment attribute to a
 * FeatureEnrollment kind.
 */
using System;
using Bank.Online.Enrollment;
using Enterprise.Aggregation;
using Enterprise.Serialization;
using System.Runtime.Serialization;

namespace Bank.Online.Security
{
    [Flags]
    [Aggregate]
    [DataContract(Name = "UserProtection", Namespace = "urn:bank:online:security")]
    [DataRoot("protection")]
    public enum UserProtectionProfile
    {
        /// <summary>
        /// Each value is a distinct single bit, 0x400, 0x10000 and 0x8000000, so they combine
        /// without overlap; no member is named for zero.
        /// </summary>
        [Enrollment(FeatureEnrollment.Image, 0, 0)] SiteKey = 1024,
        [Enrollment(FeatureEnrollment.Email, 0, 0)] EmailRestriction = 0x00010000,
        [Enrollment(FeatureEnrollment.Question, 0, 0)] Questions = 0x08000000,
    }
}
