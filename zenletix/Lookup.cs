/*
 * Public holder whose only members are three private nested classes; BoundMember pairs a label
 * with a NameBox, and TypeBox holds a Type.
 */
using System;

[SmartAssembly.Attributes.DoNotObfuscateType()]
public sealed class Lookup
{
	private sealed class NameBox
	{
		public string Name;
	}
	private sealed class BoundMember
	{
		public Lookup.NameBox Owner;

		public string Label;
	}
	private sealed class TypeBox
	{
		public Type Target;
	}
}
