/*
 * Declares an internal attribute with settable Name and Namespace strings and no behavior.
 */
#pragma warning disable
using System;

namespace System.Runtime.Serialization
{
	internal class DataMemberAttribute : Attribute
	{
		public string Name { get; set; }
		public string Namespace { get; set; }
	}
}
