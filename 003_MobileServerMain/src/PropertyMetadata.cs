/*
 * Holds a reflected member, whether it is a field, and its type.
 */
#region Using Statements
using System;
using System.Reflection;
#endregion

internal struct PropertyMetadata {
	public MemberInfo Info;
	public bool       IsField;
	public Type       Type;
}
