/*
 * Holds two static test-run settings and a generic wrapper that keeps its entries in a plain
 * Dictionary behind ConcurrentDictionary-style method names. Every method passes straight through
 * to the inner dictionary, and nothing here takes a lock.
 */
using System;
using System.Collections.Generic;

namespace MobileServerLib
{
    public class Program
    {
        public static bool IsTestRun = false;
        public static int TestRunEndExecuteCount = 0;
    }

	// 단어 순서는 반대지만, FrameWork 측 ConcurrentDictionary 와 비슷한 용도로 만든 Dictionary
    public class ConcurrentDictionary<TKey, TValue>
    {
		Dictionary<TKey, TValue> InnerDictionary;
		public ConcurrentDictionary()
		{
			InnerDictionary = new Dictionary<TKey, TValue>();			
		}
		
		public int Count
		{
			get
			{
				return InnerDictionary.Count;
			}
		}
		
        public bool ContainsKey(TKey key)
        {
            return InnerDictionary.ContainsKey(key);
        }

        /// <summary>
        /// Both TryAdd and AddOrUpdate store through the AddVal extension and return true without
        /// checking the key first, so callers cannot use the result to tell whether the key already
        /// existed.
        /// </summary>
        public bool TryAdd(TKey key, TValue value)
        {
			InnerDictionary.AddVal(key, value);
            return true;
        }

        public bool AddOrUpdate(TKey key, TValue value, Func<TKey, TValue, TValue> updateValueFactory)
        {
			InnerDictionary.AddVal(key, value);
            return true;
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            return InnerDictionary.TryGetValue(key, out value);
        }

        public bool Remove(TKey key)
        {
            return InnerDictionary.Remove(key);
        }
    }
}
