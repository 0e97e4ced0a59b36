/*
 * Delegate type that takes no arguments and returns a LitJson IJsonWrapper.
 */
using LitJson;
public delegate IJsonWrapper WrapperFactory ();
