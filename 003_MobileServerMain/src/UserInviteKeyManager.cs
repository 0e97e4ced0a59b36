/*
 * Builds and parses invite keys that carry a server id and a user unique key. Generation packs a
 * 2-byte server id followed by either 4 or 8 bytes of the unique key, encodes them with
 * ZBase32Encoder, then swaps the characters at positions 0 and 7. Validation undoes the swap,
 * decodes each field and rejects non-positive results. The generated key is cached in a static
 * field after the first successful call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using UnityEngine;
using static DataSheet;

[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
public static class UserInviteKeyManager
{
	/// <summary>
	/// Character positions swapped in the encoded key. The swap is its own inverse, so the same
	/// Shuffle call both scrambles and restores.
	/// </summary>
	private const int SHUFFLE_INDEX_A = 0;
	private const int SHUFFLE_INDEX_B = 7;
	/// <summary>
	/// The two lengths accepted by validation, one for each payload size GenUserInviteKey can
	/// produce.
	/// </summary>
	private const int INVITEKEY_SHORT_LENGTH = 10; // [2] + [4]
	private const int INVITEKEY_LONG_LENGTH = 16;  // [2] + [8]

	/// <summary>
	/// Once filled, this is reused for the rest of the process, even if the user or selected server
	/// changes.
	/// </summary>
	private static string UserInviteKey = string.Empty;

	public static string GetUserInviteKey()
	{
		if (UserInviteKey.IsValidString() == false)
		{
			// Both singletons must already hold the current user and server when this first runs,
			// because the result is cached.
			long userUniqueKey = SingletonFactory<PersistantFromLobby>.Ins().HoldingUserData.UserUniqueKey;
			int serverId = SingletonFactory<PlayerData>.Ins().SelectedServerIndex;
			UserInviteKey = GenUserInviteKey(serverId, userUniqueKey);
		}

		return UserInviteKey;
	}

	public static bool IsUserInviteKeyValid(string inviteKey, out long inviterUniqueKey, out int inviterServerId)
	{
		inviterUniqueKey = 0;
		inviterServerId = 0;

		if (inviteKey.IsValidString() == false)
		{
			return false;
		}

		// Length is checked before decoding, so only the 10- and 16-character forms reach the
		// decoder.
		if (inviteKey.Length != INVITEKEY_SHORT_LENGTH && inviteKey.Length != INVITEKEY_LONG_LENGTH)
		{
			return false;
		}

		// The shuffled string has the same length as the input, which GetUserUniqueKey relies on
		// to pick the payload width.
		string inviteKeyShffled = Shuffle(inviteKey, SHUFFLE_INDEX_A, SHUFFLE_INDEX_B);
		inviterServerId = GetServerId(inviteKeyShffled);
		inviterUniqueKey = GetUserUniqueKey(inviteKeyShffled);

		// Zero or negative values from either field make the key invalid, although both out values
		// keep what was decoded.
		if (inviterServerId <= 0 || inviterUniqueKey <= 0)
		{
			return false;
		}

		return true;
	}

	private static int GetServerId(string shuffledInviteKey)
	{
		var encoder = new System.Text.ZBase32Encoder();
		byte[] bytes = encoder.Decode(shuffledInviteKey);

		// The first two bytes hold the server id in BitConverter's host byte order, matching how
		// GenUserInviteKey wrote them.
		int serverId = BitConverter.ToInt16(bytes, 0);
		return serverId;
	}

	private static long GetUserUniqueKey(string shuffledInviteKey)
	{
		var encoder = new System.Text.ZBase32Encoder();
		byte[] bytes = encoder.Decode(shuffledInviteKey);

		long userUniqueKey = 0;
		// A 10-character key carries a 4-byte value at offset 2, and a 16-character key carries an
		// 8-byte value there.
		if (shuffledInviteKey.Length == INVITEKEY_SHORT_LENGTH)
		{
			userUniqueKey = BitConverter.ToInt32(bytes, 2);
		}
		else
		{
			userUniqueKey = BitConverter.ToInt64(bytes, 2);
		}

		return userUniqueKey;
	}

	/// <summary>
	/// Makes User InviteKey
	/// </summary>
	/// <param name="serverId">Server ID</param>
	/// <param name="userUniqueKey">User Unique Number</param>
	/// <returns>string value of Invite Key</returns>
	private static string GenUserInviteKey(int serverId, long userUniqueKey)
	{
		// Only the low 16 bits are kept, so only server ids up to 32767 read back unchanged
		// through GetServerId.
		short serverIdShort = (short)serverId;

		// UInt64인 userUniqueKey를 UInt32에 넣어도 서버에서 보낸 값인지를 확인하는 방법
		int userUniqueKeyInt = (int)userUniqueKey;

		byte[] serverIdBytes = BitConverter.GetBytes(serverIdShort);
		byte[] userUniqueKeyBytes;
		// A unique key of 1000 survives the cast to int and is written as 4 bytes, giving a 6-byte
		// payload. 5,000,000,000 does not survive the cast, so all 8 bytes are written and the
		// payload is 10 bytes.
		if (userUniqueKeyInt != userUniqueKey) // user unique key overflow state
		{
			userUniqueKeyBytes = BitConverter.GetBytes(userUniqueKey);
		}
		else
		{
			userUniqueKeyBytes = BitConverter.GetBytes(userUniqueKeyInt);
		}

		byte[] orderedBytes = new byte[serverIdBytes.Length + userUniqueKeyBytes.Length];
		serverIdBytes.CopyTo(orderedBytes, 0);
		userUniqueKeyBytes.CopyTo(orderedBytes, serverIdBytes.Length);

		var base32Encoder = new System.Text.ZBase32Encoder();
		string oriKey = base32Encoder.Encode(orderedBytes);

		string shuffledKey = Shuffle(oriKey, SHUFFLE_INDEX_A, SHUFFLE_INDEX_B);
		return shuffledKey;
	}

	/// <summary>
	/// input 에서 first, second 요소를 서로 바꾼 문자열을 반환한다.
	/// </summary>
	/// <param name="input">섞을 문자열</param>
	/// <param name="first">섞을 첫번째 문자열의 index</param>
	/// <param name="second">섞을 두번째 문자열의 index</param>
	/// <returns>string value of Shuffled </returns>
	private static string Shuffle(string input, int first, int second)
	{
		string shuffledString = input;
		// If either index is past the end, the input is returned unchanged; with index 7, any
		// string shorter than 8 characters is left as is.
		if (first < input.Length && second < input.Length)
		{
			char[] arrChar = input.ToCharArray();
			char firstChar = arrChar[first];
			char secondChar = arrChar[second];
			arrChar[first] = secondChar;
			arrChar[second] = firstChar;
			shuffledString = new string(arrChar);
		}

		return shuffledString;
	}
}
