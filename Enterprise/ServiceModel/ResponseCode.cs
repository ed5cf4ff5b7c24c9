/*
 * Gives names to numeric HTTP status codes, grouped by class, so callers can compare or return a
 * code by name instead of by literal. Every code is a decimal except None, which is an int zero.
 */
namespace Enterprise.ServiceModel
{
	public static class ResponseCode
	{
		/// <summary>
		/// Because None is an int, comparing it with a decimal code converts zero to 0m, so a code
		/// of 0m equals None.
		/// </summary>
		public const int None								= 0;

		// Informational 1xx
		public const decimal Continue						= 100.0m;
		public const decimal SwitchingProtocals				= 101.0m;
		public const decimal Processing						= 102.0m;

		// Successful 2xx
		public const decimal Success						= 200.0m;
		public const decimal Created						= 201.0m;
		public const decimal Accepted						= 202.0m;
		public const decimal NonAuthoritiveInformation		= 203.0m;
		public const decimal NoContent						= 204.0m;
		public const decimal ResetContent					= 205.0m;
		public const decimal PartialContent					= 206.0m;

		// Redirect 3xx
		public const decimal MultipleChoices				= 300.0m;
		public const decimal MovedPermanently				= 301.0m;
		public const decimal Found							= 302.0m;
		public const decimal NotModified					= 304.0m;
		public const decimal TemporaryRedirect				= 307.0m;

		// Client Error 4xx
		public const decimal BadRequest						= 400.0m;
		public const decimal Unauthorized					= 401.0m;
		public const decimal Forbidden						= 403.0m;
		public const decimal NotFound						= 404.0m;
		public const decimal MethodNotAllowed				= 405.0m;
		public const decimal NotAcceptable					= 406.0m;
		public const decimal RequestTimeout					= 408.0m;
		public const decimal Conflict						= 409.0m;
		public const decimal Gone							= 410.0m;
		public const decimal PreconditionFailed				= 412.0m;
		public const decimal RequestEntityTooLarge			= 413.0m;
		public const decimal RequestUriTooLong				= 414.0m;
		public const decimal UnsupportedMediaType			= 415.0m;

		// Server Error 5xx
		public const decimal InternalServerError			= 500.0m;
		public const decimal NotImplemented					= 501.0m;
		public const decimal BadGateway						= 502.0m;
		public const decimal ServiceUnavailable				= 503.0m;
		public const decimal GatewayTimeout					= 504.0m;
		public const decimal VersionNotSupported			= 505.0m;
	}
}
