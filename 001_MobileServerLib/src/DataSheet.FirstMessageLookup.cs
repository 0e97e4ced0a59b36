/*
 * Looks up FirstMessage entries by id in mFirstMessageDictionary, giving null or a new default
 * FirstMessage for unknown ids.
 */
using System.Collections.Generic;

public partial class DataSheet : SingletonFactory<DataSheet> {


	public FirstMessage GetFirstMessage(int firstMessageId)
	{
		FirstMessage firstMessage = null;
		mFirstMessageDictionary.TryGetValue(firstMessageId, out firstMessage);

		return firstMessage;
	}
	
	public FirstMessage GetFirstMessageOrNotNull(int firstMessageId)
	{
		// A miss builds a new instance each call, and that instance is never added to the
		// dictionary.
		return GetFirstMessage(firstMessageId) ?? new FirstMessage();
	}
	
	public Dictionary<int, FirstMessage> GetFirstMessageDictionary()
	{
		// Returns the shared dictionary itself, so callers' changes affect later lookups.
		return mFirstMessageDictionary;
	}
}
