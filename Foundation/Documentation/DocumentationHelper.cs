/*
 * A static class with no members, so it can't be instantiated.
 */
using Foundation.Discovery;
using System.Runtime.CompilerServices;

namespace Foundation.Documentation
{
	public static class DocumentationHelper
	{
	}
}
