/*
 * Declares an internal attribute exposing a settable Name and Namespace, nothing else.
 */
#pragma warning disable
using System;

namespace System.Runtime.Serialization
{
	internal class EnumMemberAttribute : Attribute
	{
		public string Name { get; set; }
		public string Namespace { get; set; }
	}
}
