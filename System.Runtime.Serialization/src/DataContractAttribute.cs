/*
 * Declares an internal attribute holding a settable Name and Namespace; both start null.
 */
#pragma warning disable
using System;

namespace System.Runtime.Serialization
{
	internal class DataContractAttribute : Attribute
	{
		public string Name { get; set; }
		public string Namespace { get; set; }
	}
}
