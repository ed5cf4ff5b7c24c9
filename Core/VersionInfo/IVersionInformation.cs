/*
 * Application version details serialized as 'version_information': current and obsolete version
 * strings plus an update action wrapped in Enum<>.
 */
using System;
using System.Diagnostics.Tracing;

using Enterprise;
using Enterprise.Serialization;


namespace Core.VersionInfo
    {
    ///
    /// <summary>
    /// Represents version information for an application.
    /// </summary>
    ///
    [DataRoot("version_information", DefaultType = typeof(VersionInformation))]
    public interface IVersionInformation
        {
		string Current { get; }


		string Obsolete { get; }


		Enum<ApplicationUpdateAction> UpdateAction { get; }
        }
    }
