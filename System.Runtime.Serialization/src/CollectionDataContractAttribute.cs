/*
 * Declares an internal attribute carrying a settable Name and Namespace, with no logic.
 */
#pragma warning disable
using System;

namespace System.Runtime.Serialization
{
	/// <summary>
	/// Without AttributeUsage, the defaults apply: any target, once per element, inherited.
	/// </summary>
	internal class CollectionDataContractAttribute : Attribute
	{
		public string Name { get; set; }
		public string Namespace { get; set; }
	}
}
