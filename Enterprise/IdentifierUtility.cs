using Enterprise.ContentManagement;
using System;
using System.Runtime.Serialization;

namespace Enterprise
{
    /// <summary>
    /// Values are not contiguous (2, 17, 20 to 31 and others are unused), and renumbering any
    /// member changes every persisted or exchanged value. Boolean through DateTime (3 to 16) share
    /// their numbers with System.TypeCode, so a TypeCode casts straight to the matching member.
    /// TypeCode.String (18) lands on Utf16String, not String (19), and TypeCode.Object (1) lands on
    /// Binary.
    /// </summary>
    public enum IdentifierType
    {
        #region Enumeration

        /// <summary>
        /// Empty is -1, so default(IdentifierType) is Unknown rather than Empty. A cast from
        /// TypeCode.Empty (0) also yields Unknown.
        /// </summary>
        [EnumMember] Empty = -1,

        [EnumMember] Unknown = 0,

        /// <summary>
        ///     This type defines the identity of a <see cref="System.Byte" />[] value.
        /// </summary>
        [EnumMember] Binary = 1,

        /// <summary>
        ///     This type defines the identity of a <see cref="System.Boolean" /> value.
        /// </summary>
        [EnumMember] Boolean = 3,

        /// <summary>
        ///     This type defines the identity of a <see cref="System.Char" /> value.
        /// </summary>
        [EnumMember] Char = 4,

        /// <summary>
        ///     This type defines the identity of a <see cref="System.SByte" /> value.
        /// </summary>
        [EnumMember] SByte = 5,

        /// <summary>
        ///     This type defines the identity of a <see cref="System.Byte" /> value.
        /// </summary>
        [EnumMember] Byte = 6,

        /// <summary>
        ///     This type defines the identity of a <see cref="System.Int16" /> value.
        /// </summary>
        [EnumMember] Int16 = 7,

        /// <summary>
        ///     This type defines the identity of a <see cref="System.UInt16" /> type.
        /// </summary>
        [EnumMember] UInt16 = 8,

        /// <summary>
        ///     This type defines the identity of a <see cref="System.Int32" /> value.
        /// </summary>
        [EnumMember] Int32 = 9,

        /// <summary>
        ///     This type defines the identity of a <see cref="System.UInt32" /> value.
        /// </summary>
        [EnumMember] UInt32 = 10,

        /// <summary>
        ///     This type defines the identity of a <see cref="System.Int64" /> value.
        /// </summary>
        [EnumMember] Int64 = 11,

        /// <summary>
        ///     This type defines the identity of a <see cref="System.UInt64" /> value.
        /// </summary>
        [EnumMember] UInt64 = 12,

        /// <summary>
        ///     This type defines the identity of a <see cref="System.Single" /> value.
        /// </summary>
        [EnumMember] Single = 13,

        /// <summary>
        ///     This type defines the identity of a <see cref="System.Double" /> value.
        /// </summary>
        [EnumMember] Double = 14,

        /// <summary>
        ///     This type defines the identity of a <see cref="System.Decimal" /> value.
        /// </summary>
        [EnumMember] Decimal = 15,

        /// <summary>
        ///     This type defines the identity of a <see cref="System.DateTime" /> value.
        /// </summary>
        [EnumMember] DateTime = 16,

        /// <summary>
        ///     This type defines the identity of a <see cref="System.String" /> containing UTF-16 lexial data.
        /// </summary>
        [EnumMember] Utf16String = 18,

        /// <summary>
        ///     This type defines the identity of a <see cref="System.String" /> type.
        /// </summary>
        [EnumMember] String = 19,

        /// <summary>
        ///     This type defines the identity of a <see cref="System.Guid" /> value.
        /// </summary>
        [EnumMember] Guid = 32,

        /// <summary>
        ///     This type defines the identity of a <see cref="System.TimeSpan" /> value.
        /// </summary>
        [EnumMember] TimeSpan = 36,

        /// <summary>
        /// ShardIdentifier and PaddedInteger start at 64, above every system-type member (the
        /// highest being TimeSpan at 36).
        /// </summary>
        [EnumMember] ShardIdentifier = 64,

        [EnumMember] PaddedInteger = 65

        #endregion Enumeration
    }
}
