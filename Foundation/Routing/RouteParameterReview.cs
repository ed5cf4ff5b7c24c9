/*
 * Records the outcome of checking route parameters against a request: whether the route can be
 * taken, how many parameters matched, and how many properties were reviewed and matched. Each
 * value is a plain field behind a public setter, so callers fill the review in and compare the
 * counts.
 */
using System.Runtime.CompilerServices;

namespace Foundation.Routing
{
	public class RouteParameterReview
		: IRouteParameterReview
	{
		/// <summary>
		/// A new instance starts as not routable with all three counts at zero.
		/// </summary>
		private bool _isRoutable;
		private int _parametersHit;
		private int _propertiesReviewed;
		private int _propertiesHit;

		/// <summary>
		/// A get-only static auto-property can only be assigned by a static initializer or the
		/// static constructor of this class.
		/// </summary>
		public static RouteParameterReview NotRoutable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public static RouteParameterReview DepedencyHit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public bool IsRoutable
		{
			get { return _isRoutable; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_isRoutable = value;
			}
		}

		public int ParametersHit
		{
			get { return _parametersHit; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_parametersHit = value;
			}
		}

		public int PropertiesReviewed
		{
			get { return _propertiesReviewed; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_propertiesReviewed = value;
			}
		}

		public int PropertiesHit
		{
			get { return _propertiesHit; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_propertiesHit = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteParameterReview()
		{
		}

	}
}
