/*
 * Delegates that write a value through a LitJson JsonWriter, either untyped or generic.
 */
using System;
using LitJson;

internal delegate void ExporterFunc(Object obj, JsonWriter writer);
public delegate void ExporterFunc<T>(T obj, JsonWriter writer);
