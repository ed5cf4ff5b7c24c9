/*
 * Holds the outcome of one biometric operation: a success flag, an optional availability status,
 * an error message, an access token, a certificate and a key-upgrade flag. Each property reads and
 * writes its own private field with no checks, and the empty constructor leaves the flags false
 * and the rest null.
 */
using System.Security.Cryptography.X509Certificates;

namespace RalreLia.BioMetrics
{	
	public partial class BiometricsResult
	{
		private bool success;
		private BiometricsAvailability? availability;
		private string errorMessage;
		private string accessToken;
		private X509Certificate certificate;
		private bool upgradeBioKey;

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

		/// <summary>
		/// Nullable, so a result can carry no availability status at all.
		/// </summary>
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

		public string AccessToken
		{
			get
			{
				return accessToken;
			}
			set
			{
				accessToken = value;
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

		public bool UpgradeBioKey
		{
			get
			{
				return upgradeBioKey;
			}
			set
			{
				upgradeBioKey = value;
			}
		}

		public BiometricsResult()
		{
		}
	}
}
