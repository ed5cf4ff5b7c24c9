namespace Core.VersionInfo
	{
	///
	/// <summary>
	/// Represents the recommended action when updating an application.
	/// </summary>
	///
	public enum ApplicationUpdateAction
		{	
		/// <summary>
		/// None is 0, so a default value requests no update.
		/// </summary>
		None = 0,

		Recommend = 1,

		Force = 2
		}
	}
