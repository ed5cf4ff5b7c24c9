using System.Runtime.CompilerServices;
using Foundation.Serialization;

namespace Foundation.Diagnostics
{
    /// <summary>
    /// Health profile with an Id and Name that owns its samples. Only getters are declared, so code
    /// that holds this interface can read the profile but cannot replace its Id, Name or Samples.
    /// </summary>
    [DataObject("health_profile")]
    public interface IHealthProfile
    {
        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>The identifier for this instance.</value>
        string Id { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name for this instance.</value>
        string Name { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the samples.
        /// </summary>
        /// <value>The samples.</value>
        HealthProfileSampleCollection Samples { [MethodImpl(MethodImplOptions.NoInlining)]get; }
    }

    /// <summary>
    /// One sample of request counts. Each count is a 32-bit int, so a total above int.MaxValue
    /// cannot be held in a single sample.
    /// </summary>
    [DataObject("sample")]
    public interface IHealthProfileSample
    {
        /// <summary>
        /// Gets the total number of requests.
        /// </summary>
        /// <value>The total number of requests.</value>
        int Requests { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the total number of successful requests.
        /// </summary>
        int Successful { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the total number of failed requests.
        /// </summary>
        int Failed { [MethodImpl(MethodImplOptions.NoInlining)]get; }
    }

    /// <summary>
    /// Profile of a whole system. General holds the overall health profile, and Operations holds
    /// the profiles defined for its separate operations.
    /// </summary>
    [DataObject("system_profile")]
    public interface ISystemProfile
    {
        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>The identifier for this instance.</value>
        string Id { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name for this instance.</value>
        string Name { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the general health profile.
        /// </summary>
        /// <value>The total health profile.</value>
        IHealthProfile General { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Gets the operation profiles.
        /// </summary>
        /// <value>The defined operation profiles.</value>
        IHealthProfileCollection Operations { [MethodImpl(MethodImplOptions.NoInlining)]get; }
    }
}
