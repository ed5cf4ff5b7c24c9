/*
 * Mutable holder for the outcome of loading biometric state: a success flag, error message and
 * code, a nullable availability, a certificate, a signing delegate, a signed JWT and an untyped
 * crypto object. Each property is a plain get/set over a private field with no validation. The
 * constructor sets nothing, so reference fields start null, Success false, ErroCode 0 and
 * Availability null.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace RalreLia.BioMetrics
{
    public class BiometricsProfile
    {
        private bool success;
        private string errorMessage;
        /// <summary>
        /// Null is distinct from every enum value, so the helper's check against
        /// BiometricsAvailability.Success treats an unset availability as failure.
        /// </summary>
        private BiometricsAvailability? availability;
        private long erroCode;
        private X509Certificate certificate;
        /// <summary>
        /// Null until assigned, so invoking it before a value is set throws NullReferenceException.
        /// </summary>
        private Func<byte[], string, byte[]> sign;
        /// <summary>
        /// The helper returns this value as the access token only after a successful fingerprint
        /// prompt.
        /// </summary>
        private string signedJwtToken;
        /// <summary>
        /// Typed as object, so readers must cast it back to whatever type was stored.
        /// </summary>
        private object cryptoObject;

        /// <summary>
        /// If the bio operation is success, Success is true, otherwise false.
        /// </summary>
        public bool Success
        {
            get
            {
                return success;
            }
            set
            {
                success = value;
            }
        }

        public string ErrorMessage
        {
            get
            {
                return errorMessage;
            }
            set
            {
                errorMessage = value;
            }
        }

        public BiometricsAvailability? Availability
        {
            get
            {
                return availability;
            }
            set
            {
                availability = value;
            }
        }

        public long ErroCode
        {
            get
            {
                return erroCode;
            }
            set
            {
                erroCode = value;
            }
        }

        public X509Certificate Certificate
        {
            get
            {
                return certificate;
            }
            set
            {
                certificate = value;
            }
        }

        public Func<byte[], string, byte[]> Sign
        {
            get
            {
                return sign;
            }
            set
            {
                sign = value;
            }
        }

        public string SignedJwtToken
        {
            get
            {
                return signedJwtToken;
            }
            set
            {
                signedJwtToken = value;
            }
        }

        public object CryptoObject
        {
            get
            {
                return cryptoObject;
            }
            set
            {
                cryptoObject = value;
            }
        }

        /// <summary>
        /// Does no work; callers fill the profile through property setters or object initializers.
        /// </summary>
        public BiometricsProfile()
        {
        }
    }
}
