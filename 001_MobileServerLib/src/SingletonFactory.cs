/*
 * Base for plain-class singletons. The static readonly field builds one T per closed generic type,
 * Ins returns it, and both virtual hooks default to doing nothing.
 */
using System;
using UnityEngine;

[Serializable]
public abstract class SingletonFactory<T> where T : class, new()
{
    protected static readonly T _instance = new T();

    #region Instance
    protected SingletonFactory()
    {
    }

    public static T Ins()
    {
        return _instance;
    }

    virtual public void InitializeOnStart()
    {
    }

    virtual public void AfterReadDataSheet_PostProcessing()
    {
    }
    #endregion
}
