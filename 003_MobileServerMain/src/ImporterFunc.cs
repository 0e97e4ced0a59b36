/*
 * Delegates that turn an input into a value, either untyped or generic.
 */
#region Using Statements

#endregion

internal delegate object ImporterFunc (object input);
public delegate TValue ImporterFunc<TJson, TValue> (TJson input);
