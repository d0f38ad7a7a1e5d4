// Stand-in for the UtilsLibrary attributes (UtilsLibrary.Attributes): [Default] marks an enum's
// default member; it only marks.
using System;

namespace UtilsLibrary.Attributes
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class DefaultAttribute : Attribute { }
}
