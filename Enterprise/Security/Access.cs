using System;
using System.Runtime.Serialization;

namespace Enterprise.Security
{
	/// <summary>
	///     This type defines atomic access permissions.
	/// </summary>
	/// <remarks>You can combine two or more fields of this type using an or operation.</remarks>
	[Flags]
	[DataContract(Name = nameof(Access), Namespace = "urn:enterprise:security")]
	public enum Access
	{
		/// <summary>
		///     This value defines access rights that encompass all rights.
		/// </summary>
		/// <value>-1</value>
		[EnumMember]
		FullControl = -1,

		/// <summary>
		///     This value defines absence of access rights.
		/// </summary>
		/// <value>0</value>
		[EnumMember]
		None = 0,

		/// <summary>
		///     This value defines the right to create an instance of the object.
		/// </summary>
		/// <value>1</value>
		[EnumMember]
		Create = 0x01,

		/// <summary>
		///     This value defines the right to read an instance of the object.
		/// </summary>
		/// <value>2</value>
		[EnumMember]
		Read = 0x02,

		/// <summary>
		///     This value defines the right to modify an instance of the object.
		/// </summary>
		/// <value>4</value>
		[EnumMember]
		Update = 0x04,

		/// <summary>
		///     This value defines the right to delete an instance of the object.
		/// </summary>
		/// <value>8</value>
		[EnumMember]
		Delete = 0x08,

		/// <summary>
		///     This value defines the right to execute the object.
		/// </summary>
		/// <value>16</value>
		[EnumMember]
		Execute = 0x10,

		/// <summary>
		///     This value defines the right to view linked child objects.
		/// </summary>
		/// <remarks>A linked child object is a child that is referenced by a parent object.</remarks>
		/// <value>32</value>
		[EnumMember]
		ReadChildren = 0x20,

		/// <summary>
		///     This value defines the right create a child of this object.
		/// </summary>
		/// <value>64</value>
		[EnumMember]
		CreateChild = 0x40,

		/// <summary>
		///     This value defines the right edit the children of this object.
		/// </summary>
		/// <value>128</value>
		[EnumMember]
		UpdateChild = 0x80,

		/// <summary>
		///     This value defines the right to delete a child of this object.
		/// </summary>
		/// <value>256</value>
		[EnumMember]
		DeleteChild = 0x100,

		/// <summary>
		///     This value defines the right to read and modify security descriptors of an object.
		/// </summary>
		/// <value>512</value>
		[EnumMember]
		ModifyPermissions = 0x200,

		/// <summary>
		///     This value defines the right to perform an action as another identity.
		/// </summary>
		/// <value>1024</value>
		[EnumMember]
		Impersonate = 0x400,

		/// <summary>
		///     This value defines the right to make an instance of the object available to a specified target.
		/// </summary>
		/// <value>2048</value>
		[EnumMember]
		Publish = 0x800,

		/// <summary>
		///     This value defines the right to cease the availability of an instance of the object.
		/// </summary>
		/// <value>4096</value>
		[EnumMember]
		Revoke = 0x1000,

		/// <summary>
		///     This value defines the right to cease the availability of an instance of the object.
		/// </summary>
		/// <value>8192</value>
		[EnumMember]
		Deprecate = 0x2000,

		/// <summary>
		///     This value defines the right to cease made this instance of the object available for reference.
		/// </summary>
		/// <value>16384</value>
		[EnumMember]
		Archive = 0x4000,

		/// <summary>
		///     This value defines the right to approve an operation on an object.
		/// </summary>
		/// <value>32768</value>
		[EnumMember]
		Approve = 0x8000,

		/// <summary>
		///     This value defines the right to deny an operation on an object.
		/// </summary>
		/// <value>65536</value>
		[EnumMember]
		Deny = 0x10000,

		/// <summary>
		///     This value defines the right to set the owner identity on an object.
		/// </summary>
		/// <value>131072</value>
		[EnumMember]
		TakeOwnership = 0x20000,

		/// <summary>
		///     This value defines the right to set the owner identity on an object.
		/// </summary>
		/// <value>262144</value>
		[EnumMember]
		Assign = 0x40000,

		/// <summary>
		/// Value for Save permissions (Create + Update)
		/// </summary>
		[EnumMember]
		Save = Create | Update
	}
}
