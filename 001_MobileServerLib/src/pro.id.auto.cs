/*
 * Serializes game messages into a caller-supplied byte buffer, with one nested static class per
 * message and a MakePacket method in each that follows the same sequence. It leaves the first four
 * bytes free and writes an 8-byte value at bytes 4-11 that ORs TickCount.Get() with a GetRandom
 * result shifted left 32 bits. It then appends the message fields in parameter order and passes
 * the buffer and that value to pac.xorblocksend. Only after that does it fill bytes 0-1 with the
 * total length minus 2 and bytes 2-3 with the message's PacketId. Numbers use BitConverter's byte
 * order, each string is a 2-byte length followed by UTF-8 bytes, and each list is an Int32 count
 * followed by its elements; MakePacket returns the number of bytes used.
 */
using System;
using SA.common.Datas.BattleDefine;

public static partial class SendPacket
{
	//채팅채널 리스트
	// Tuple Fields
	// - channelListTupleList[].channelId : int
	// - channelListTupleList[].dispName : string
	public static partial class SC_CHATTING_CHANNELLIST
	{
		/// <summary>
		/// One entry of the channel list. MakePacket writes channelId as 4 bytes and then dispName
		/// as a length-prefixed UTF-8 string, so an entry takes 6 bytes plus the encoded name.
		/// </summary>
		public struct channelList
		{
			public int channelId;
			/// <summary>
			/// Null and empty are both sent as a zero length prefix with nothing after it, so a
			/// reader of the packet cannot tell the two apart.
			/// </summary>
			public string dispName;
			public channelList(int argchannelId_1, string argdispName_2)
			{
				channelId = argchannelId_1;
				dispName = argdispName_2;
			}
		}
		/// <summary>
		/// packetBuffer must be large enough for every write, because Buffer.BlockCopy throws
		/// ArgumentException when a copy runs past its end; a null channelListTupleList throws at
		/// Count. Example with entries (5, "ab") and (7, null): nOffset goes to 12 after the tick
		/// value, 16 after currentChannelId and 20 after the count. The first entry moves it to 24,
		/// 26 and 28, the second to 32 and 34, so the method returns 34 and the length field holds
		/// 32.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer, System.Int32 currentChannelId, System.Collections.Generic.List<SendPacket.SC_CHATTING_CHANNELLIST.channelList> channelListTupleList)
		{
			// nSize holds the byte count of the copy in progress, so each step advances nOffset by
			// exactly the number of bytes it wrote.
			int nSize = 0;
			// Bytes 0-3 are reserved for the length and id header, which is written only at the
			// end, once the total size is known.
			int nOffset = 4;
			// The low part comes from TickCount.Get() and the upper 32 bits from GetRandom with
			// these bounds. The same value is both copied into the packet and handed to
			// pac.xorblocksend, so both see one number.
			long ticks = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216,268435455)<<32));
			// The 8-byte value fills bytes 4-11, so every body field starts at offset 12 or later.
			System.Buffer.BlockCopy(System.BitConverter.GetBytes(ticks), 0, packetBuffer, nOffset, 8);
			nOffset += 8;
			{
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(currentChannelId), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			{
				nSize = 4;
				// The count comes before the elements so a reader knows how many entries follow;
				// with an empty list only this 4-byte zero is sent and the loop adds nothing.
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(channelListTupleList.Count), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			foreach (var data in channelListTupleList)
			{
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(data.channelId), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
				if (data.dispName != null && data.dispName.Length > 0)
				{
					// GetBytes returns encoded bytes, not characters: a name with a two-byte UTF-8
					// character such as "é" adds 2 to the length prefix, not 1.
					byte[] sendData_ = System.Text.Encoding.UTF8.GetBytes(data.dispName);
					nSize = sizeof(short);
					// The prefix is a 2-byte short, so a byte count above 32767 does not fit; the
					// cast keeps only the low 16 bits, while the copy below still writes every
					// byte.
					System.Buffer.BlockCopy(System.BitConverter.GetBytes((short)sendData_.Length), 0, packetBuffer, nOffset, nSize);
					nOffset += nSize;
					nSize = sendData_.Length;
					System.Buffer.BlockCopy(sendData_, 0, packetBuffer, nOffset, nSize);
					nOffset += nSize;
				}
				else
				{
					// Null or empty names still get a zero 2-byte prefix, so the next entry's
					// channelId lands right after it.
					nSize = sizeof(Int16);
					System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)0), 0, packetBuffer, nOffset, nSize);
					nOffset += nSize;
				}
			}
			// This call runs after the whole body is in place and before the header writes. The
			// two copies below therefore set bytes 0-3, whatever the call did to them.
			pac.xorblocksend(ref packetBuffer, ticks);
			// The stored length leaves out only the 2 bytes of this field, so a 34-byte packet
			// stores 32. The Int16 cast limits it to 32767.
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)(nOffset-2)), 0, packetBuffer, 0, 2);
			// The message id goes into bytes 2-3; each class writes its own PacketId here, so this
			// is what identifies the message type in the buffer.
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)PacketId.ID_SC_CHATTING_CHANNELLIST), 0, packetBuffer, 2, 2);
			// The return value is how many bytes from the start of packetBuffer make up the
			// packet, header included; bytes past it are left untouched.
			return nOffset;
		}
	}
	//채팅채널 변경 요청
	public static class CS_CHANGE_CHATTING_CHANNEL
	{
		/// <summary>
		/// Holds ID_SC_CHANGED_CHATTING_CHANNEL. MakePacket never reads it; it is a public value
		/// for callers of this class.
		/// </summary>
		public static int RECV_PACKET_ID = PacketId.ID_SC_CHANGED_CHATTING_CHANNEL;
		/// <summary>
		/// The size is fixed: 4 header bytes, 8 for the tick value and 4 for newChannelId. It
		/// returns 16 and stores 14 in the length field.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer, System.Int32 newChannelId)
		{
			int nSize = 0;
			int nOffset = 4;
			long ticks = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216,268435455)<<32));
			System.Buffer.BlockCopy(System.BitConverter.GetBytes(ticks), 0, packetBuffer, nOffset, 8);
			nOffset += 8;
			{
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(newChannelId), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			pac.xorblocksend(ref packetBuffer, ticks);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)(nOffset-2)), 0, packetBuffer, 0, 2);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)PacketId.ID_CS_CHANGE_CHATTING_CHANNEL), 0, packetBuffer, 2, 2);
			return nOffset;
		}
	}
	//채팅채널 변경 요청결과
	public static class SC_CHANGED_CHATTING_CHANNEL
	{
		/// <summary>
		/// Zero here, whereas request classes such as CS_CHANGE_CHATTING_CHANNEL put a PacketId in
		/// this field.
		/// </summary>
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// Same 16-byte layout as the change request, but bytes 2-3 carry
		/// ID_SC_CHANGED_CHATTING_CHANNEL instead.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer, System.Int32 changedChannelId)
		{
			int nSize = 0;
			int nOffset = 4;
			long ticks = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216,268435455)<<32));
			System.Buffer.BlockCopy(System.BitConverter.GetBytes(ticks), 0, packetBuffer, nOffset, 8);
			nOffset += 8;
			{
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(changedChannelId), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			pac.xorblocksend(ref packetBuffer, ticks);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)(nOffset-2)), 0, packetBuffer, 0, 2);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)PacketId.ID_SC_CHANGED_CHATTING_CHANNEL), 0, packetBuffer, 2, 2);
			return nOffset;
		}
	}
	public static class SC_REGISTERED_SKILL
	{
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// heroPos and then skillTemplateId are written as 4 bytes each at offsets 12 and 16, so it
		/// returns 20 with 18 in the length field.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer, System.Int32 heroPos, System.Int32 skillTemplateId)
		{
			int nSize = 0;
			int nOffset = 4;
			long ticks = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216,268435455)<<32));
			System.Buffer.BlockCopy(System.BitConverter.GetBytes(ticks), 0, packetBuffer, nOffset, 8);
			nOffset += 8;
			{
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(heroPos), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			{
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(skillTemplateId), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			pac.xorblocksend(ref packetBuffer, ticks);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)(nOffset-2)), 0, packetBuffer, 0, 2);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)PacketId.ID_SC_REGISTERED_SKILL), 0, packetBuffer, 2, 2);
			return nOffset;
		}
	}
	//업적달성통보
	// Tuple Fields
	// - attainTupleList[].achievementId : int
	public static class CS_RECV_ATTAINED_ACHIEVEMENT
	{
		public static int RECV_PACKET_ID = PacketId.ID_SC_RECV_ATTAINED_ACHIEVEMENT;
		/// <summary>
		/// Each element adds only its 4-byte achievementId, so a list of n elements takes 4 + 4n
		/// bytes with its count.
		/// </summary>
		public struct attain
		{
			public int achievementId;
			public attain(int argachievementId_1)
			{
				achievementId = argachievementId_1;
			}
		}
		/// <summary>
		/// Example: three achievements give 12 bytes up to the tick value, 4 for the count and 12
		/// for the ids, so it returns 28 and stores 26. An empty list returns 16.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer, System.Collections.Generic.List<SendPacket.CS_RECV_ATTAINED_ACHIEVEMENT.attain> attainTupleList)
		{
			int nSize = 0;
			int nOffset = 4;
			long ticks = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216,268435455)<<32));
			System.Buffer.BlockCopy(System.BitConverter.GetBytes(ticks), 0, packetBuffer, nOffset, 8);
			nOffset += 8;
			{
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(attainTupleList.Count), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			foreach (var data in attainTupleList)
			{
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(data.achievementId), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			pac.xorblocksend(ref packetBuffer, ticks);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)(nOffset-2)), 0, packetBuffer, 0, 2);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)PacketId.ID_CS_RECV_ATTAINED_ACHIEVEMENT), 0, packetBuffer, 2, 2);
			return nOffset;
		}
	}
	//업적달성통보결과
	// Tuple Fields
	// - attainTupleList[].achievementId : int
	// - attainTupleList[].recvRewardStatus : E_ATTAINED_REWARD
	// - attainTupleList[].childAchievementId : int
	// - attainTupleList[].childArgument1 : int
	public static class SC_RECV_ATTAINED_ACHIEVEMENT
	{
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// Each element takes 16 bytes, written in declaration order: achievementId,
		/// recvRewardStatus, childAchievementId, childArgument1.
		/// </summary>
		public struct attain
		{
			public int achievementId;
			public E_ATTAINED_REWARD recvRewardStatus;
			public int childAchievementId;
			public int childArgument1;
			public attain(int argachievementId_1, E_ATTAINED_REWARD argrecvRewardStatus_2, int argchildAchievementId_3, int argchildArgument1_4)
			{
				achievementId = argachievementId_1;
				recvRewardStatus = argrecvRewardStatus_2;
				childAchievementId = argchildAchievementId_3;
				childArgument1 = argchildArgument1_4;
			}
		}
		/// <summary>
		/// heroTemplateId and itemTemplateId follow the list, so their offsets depend on its count.
		/// The total is 24 + 16n bytes: two elements return 56, with 54 in the length field.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer, System.Collections.Generic.List<SendPacket.SC_RECV_ATTAINED_ACHIEVEMENT.attain> attainTupleList, System.Int32 heroTemplateId, System.Int32 itemTemplateId)
		{
			int nSize = 0;
			int nOffset = 4;
			long ticks = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216,268435455)<<32));
			System.Buffer.BlockCopy(System.BitConverter.GetBytes(ticks), 0, packetBuffer, nOffset, 8);
			nOffset += 8;
			{
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(attainTupleList.Count), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			foreach (var data in attainTupleList)
			{
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(data.achievementId), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
				nSize = 4;
				// The enum is sent as its numeric value in a 4-byte Int32, like every other enum
				// field in these packets.
				System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int32)data.recvRewardStatus), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(data.childAchievementId), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(data.childArgument1), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			{
				nSize = 4;
				// These two values sit after the last list element: 16 + 16n and 20 + 16n from the
				// start for n elements.
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(heroTemplateId), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			{
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(itemTemplateId), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			pac.xorblocksend(ref packetBuffer, ticks);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)(nOffset-2)), 0, packetBuffer, 0, 2);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)PacketId.ID_SC_RECV_ATTAINED_ACHIEVEMENT), 0, packetBuffer, 2, 2);
			return nOffset;
		}
	}
	//튜토리얼 단계셋팅
	public static class CS_SET_TUTORIAL_STATE
	{
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// The tutorial state is sent as its Int32 value at offset 12, so the packet always returns
		/// 16.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer, E_TUTORIALSTATUS tutorialState)
		{
			int nSize = 0;
			int nOffset = 4;
			long ticks = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216,268435455)<<32));
			System.Buffer.BlockCopy(System.BitConverter.GetBytes(ticks), 0, packetBuffer, nOffset, 8);
			nOffset += 8;
			{
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int32)tutorialState), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			pac.xorblocksend(ref packetBuffer, ticks);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)(nOffset-2)), 0, packetBuffer, 0, 2);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)PacketId.ID_CS_SET_TUTORIAL_STATE), 0, packetBuffer, 2, 2);
			return nOffset;
		}
	}
	//대사 출력
	// Tuple Fields
	// - appendListTupleList[].congratulation : E_CONGRATULATION
	// - appendListTupleList[].argument : int
	public static class SC_APPEND_CONGRATULATION
	{
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// Each element takes 8 bytes, the congratulation value as Int32 and then argument.
		/// </summary>
		public struct appendList
		{
			public E_CONGRATULATION congratulation;
			public int argument;
			public appendList(E_CONGRATULATION argcongratulation_1, int argargument_2)
			{
				congratulation = argcongratulation_1;
				argument = argargument_2;
			}
		}
		/// <summary>
		/// n elements give 16 + 8n bytes; an empty list returns 16, and a null list throws at
		/// Count.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer, System.Collections.Generic.List<SendPacket.SC_APPEND_CONGRATULATION.appendList> appendListTupleList)
		{
			int nSize = 0;
			int nOffset = 4;
			long ticks = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216,268435455)<<32));
			System.Buffer.BlockCopy(System.BitConverter.GetBytes(ticks), 0, packetBuffer, nOffset, 8);
			nOffset += 8;
			{
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(appendListTupleList.Count), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			foreach (var data in appendListTupleList)
			{
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int32)data.congratulation), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(data.argument), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			pac.xorblocksend(ref packetBuffer, ticks);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)(nOffset-2)), 0, packetBuffer, 0, 2);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)PacketId.ID_SC_APPEND_CONGRATULATION), 0, packetBuffer, 2, 2);
			return nOffset;
		}
	}
	// Tuple Fields
	// - deadEnemyTupleList[].enemyId : int
	// - deadEnemyTupleList[].aliveUserPos : HERO_POS
	// - battleGameLogTupleList[].logType : int
	// - battleGameLogTupleList[].val1 : int
	// - battleGameLogTupleList[].val2 : int
	// - battleGameLogTupleList[].val3 : int
	// - battleGameLogTupleList[].val4 : int
	// - battleGameLogTupleList[].val5 : int
	// - battleGameLogTupleList[].val6 : int
	// - battleGameLogTupleList[].val7 : int
	// - stealGameMoneyTupleList[].skillEffectParam1 : int
	public static class CS_SAVE_USERBATTLE_STATUS
	{
		public static int RECV_PACKET_ID = PacketId.ID_SC_BATTLE_ENDED;
		/// <summary>
		/// Each element takes 8 bytes: enemyId and then aliveUserPos cast to Int32.
		/// </summary>
		public struct deadEnemy
		{
			public int enemyId;
			public HERO_POS aliveUserPos;
			public deadEnemy(int argenemyId_1, HERO_POS argaliveUserPos_2)
			{
				enemyId = argenemyId_1;
				aliveUserPos = argaliveUserPos_2;
			}
		}
		/// <summary>
		/// Each element takes 32 bytes: logType and then val1 through val7, each 4 bytes, in that
		/// order.
		/// </summary>
		public struct battleGameLog
		{
			public int logType;
			public int val1;
			public int val2;
			public int val3;
			public int val4;
			public int val5;
			public int val6;
			public int val7;
			public battleGameLog(int arglogType_1, int argval1_2, int argval2_3, int argval3_4, int argval4_5, int argval5_6, int argval6_7, int argval7_8)
			{
				logType = arglogType_1;
				val1 = argval1_2;
				val2 = argval2_3;
				val3 = argval3_4;
				val4 = argval4_5;
				val5 = argval5_6;
				val6 = argval6_7;
				val7 = argval7_8;
			}
		}
		/// <summary>
		/// Each element takes only the 4-byte skillEffectParam1.
		/// </summary>
		public struct stealGameMoney
		{
			public int skillEffectParam1;
			public stealGameMoney(int argskillEffectParam1_1)
			{
				skillEffectParam1 = argskillEffectParam1_1;
			}
		}
		/// <summary>
		/// Fields follow the parameter order, with each list's count placed right before its
		/// elements. The fixed part is 54 bytes, so the total is 54 + 8d + 32l + 4s for d dead
		/// enemies, l log entries and s steal entries. With d=1, l=1 and s=2 it returns 102 and
		/// stores 100. Any of the three lists being null throws at its Count.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer, System.Boolean instanctResult, E_USERBATTLE_STATUS battleStatus, System.Int32 damageAmount, System.Int32 stealMoneyAmountSum, System.Collections.Generic.List<SendPacket.CS_SAVE_USERBATTLE_STATUS.deadEnemy> deadEnemyTupleList, System.Collections.Generic.List<SendPacket.CS_SAVE_USERBATTLE_STATUS.battleGameLog> battleGameLogTupleList, System.Boolean castedUltimateItem, System.Int32 userTurnCount, System.Int32 enemyTurnCount, System.Int32 heroDeadCount, System.Collections.Generic.List<SendPacket.CS_SAVE_USERBATTLE_STATUS.stealGameMoney> stealGameMoneyTupleList, System.Int32 leaveGameVal)
		{
			int nSize = 0;
			int nOffset = 4;
			long ticks = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216,268435455)<<32));
			System.Buffer.BlockCopy(System.BitConverter.GetBytes(ticks), 0, packetBuffer, nOffset, 8);
			nOffset += 8;
			{
				nSize = 1;
				// GetBytes(bool) gives a single byte, 1 for true and 0 for false, so each bool
				// field takes one byte and shifts later fields by one.
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(instanctResult), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			{
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int32)battleStatus), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			{
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(damageAmount), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			{
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(stealMoneyAmountSum), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			{
				nSize = 4;
				// The dead enemy count sits at offset 25, right after the 1 + 4 + 4 + 4 bytes of
				// the leading scalar fields.
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(deadEnemyTupleList.Count), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			foreach (var data in deadEnemyTupleList)
			{
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(data.enemyId), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int32)data.aliveUserPos), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			{
				nSize = 4;
				// The second list's count follows the last dead enemy element, so its offset is 29
				// + 8d.
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(battleGameLogTupleList.Count), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			foreach (var data in battleGameLogTupleList)
			{
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(data.logType), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(data.val1), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(data.val2), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(data.val3), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(data.val4), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(data.val5), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(data.val6), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(data.val7), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			{
				nSize = 1;
				// castedUltimateItem is the second one-byte bool; it comes after the log list, so
				// its position depends on both earlier counts.
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(castedUltimateItem), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			{
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(userTurnCount), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			{
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(enemyTurnCount), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			{
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(heroDeadCount), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			{
				nSize = 4;
				// The third count follows the three turn and death integers, at offset 46 + 8d +
				// 32l.
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(stealGameMoneyTupleList.Count), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			foreach (var data in stealGameMoneyTupleList)
			{
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(data.skillEffectParam1), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			{
				nSize = 4;
				// leaveGameVal is written last, so its offset depends on all three list counts: 50
				// + 8d + 32l + 4s.
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(leaveGameVal), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			pac.xorblocksend(ref packetBuffer, ticks);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)(nOffset-2)), 0, packetBuffer, 0, 2);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)PacketId.ID_CS_SAVE_USERBATTLE_STATUS), 0, packetBuffer, 2, 2);
			return nOffset;
		}
	}
	//WSB_START_SOCKET_BATTLE 에서 대전이 종료되지 않았을때, 강제로 대전시스템 종료
	public static class CS_BATTLE_STOP_FROM_USER
	{
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// battleType as Int32 and then loadMapId, each 4 bytes, give a fixed 20-byte packet.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer, BATTLETYPE battleType, System.Int32 loadMapId)
		{
			int nSize = 0;
			int nOffset = 4;
			long ticks = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216,268435455)<<32));
			System.Buffer.BlockCopy(System.BitConverter.GetBytes(ticks), 0, packetBuffer, nOffset, 8);
			nOffset += 8;
			{
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int32)battleType), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			{
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(loadMapId), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			pac.xorblocksend(ref packetBuffer, ticks);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)(nOffset-2)), 0, packetBuffer, 0, 2);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)PacketId.ID_CS_BATTLE_STOP_FROM_USER), 0, packetBuffer, 2, 2);
			return nOffset;
		}
	}
	public static class CS_BUY_FELLOWSHIP
	{
		public static int RECV_PACKET_ID = PacketId.ID_SC_BUY_FELLOWSHIP;
		/// <summary>
		/// No body fields follow the tick value, so the packet is 12 bytes with 10 in the length
		/// field. The same holds for every MakePacket here that takes only packetBuffer.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer)
		{
			int nOffset = 4;
			long ticks = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216,268435455)<<32));
			System.Buffer.BlockCopy(System.BitConverter.GetBytes(ticks), 0, packetBuffer, nOffset, 8);
			nOffset += 8;
			pac.xorblocksend(ref packetBuffer, ticks);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)(nOffset-2)), 0, packetBuffer, 0, 2);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)PacketId.ID_CS_BUY_FELLOWSHIP), 0, packetBuffer, 2, 2);
			return nOffset;
		}
	}
	public static class SC_BUY_FELLOWSHIP
	{
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// The single bool takes one byte at offset 12, so it returns 13 and stores 11.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer, System.Boolean buySuccess)
		{
			int nSize = 0;
			int nOffset = 4;
			long ticks = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216,268435455)<<32));
			System.Buffer.BlockCopy(System.BitConverter.GetBytes(ticks), 0, packetBuffer, nOffset, 8);
			nOffset += 8;
			{
				nSize = 1;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(buySuccess), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			pac.xorblocksend(ref packetBuffer, ticks);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)(nOffset-2)), 0, packetBuffer, 0, 2);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)PacketId.ID_SC_BUY_FELLOWSHIP), 0, packetBuffer, 2, 2);
			return nOffset;
		}
	}
	public static class CS_BUY_MYDECK_TAB
	{
		public static int RECV_PACKET_ID = PacketId.ID_SC_BUY_MYDECK_TAB;
		/// <summary>
		/// Empty body like CS_BUY_FELLOWSHIP: 12 bytes, with ID_CS_BUY_MYDECK_TAB in bytes 2-3.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer)
		{
			int nOffset = 4;
			long ticks = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216,268435455)<<32));
			System.Buffer.BlockCopy(System.BitConverter.GetBytes(ticks), 0, packetBuffer, nOffset, 8);
			nOffset += 8;
			pac.xorblocksend(ref packetBuffer, ticks);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)(nOffset-2)), 0, packetBuffer, 0, 2);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)PacketId.ID_CS_BUY_MYDECK_TAB), 0, packetBuffer, 2, 2);
			return nOffset;
		}
	}
	public static class SC_BUY_MYDECK_TAB
	{
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// Same 13-byte layout as SC_BUY_FELLOWSHIP; only the id in bytes 2-3 differs.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer, System.Boolean buySuccess)
		{
			int nSize = 0;
			int nOffset = 4;
			long ticks = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216,268435455)<<32));
			System.Buffer.BlockCopy(System.BitConverter.GetBytes(ticks), 0, packetBuffer, nOffset, 8);
			nOffset += 8;
			{
				nSize = 1;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(buySuccess), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			pac.xorblocksend(ref packetBuffer, ticks);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)(nOffset-2)), 0, packetBuffer, 0, 2);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)PacketId.ID_SC_BUY_MYDECK_TAB), 0, packetBuffer, 2, 2);
			return nOffset;
		}
	}
	public static class CS_REQUEST_JOIN_FRIEND_HELPER
	{
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// RECV_PACKET_ID is 0 here even though this is a request; the 12-byte body-less packet
		/// carries only its id.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer)
		{
			int nOffset = 4;
			long ticks = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216,268435455)<<32));
			System.Buffer.BlockCopy(System.BitConverter.GetBytes(ticks), 0, packetBuffer, nOffset, 8);
			nOffset += 8;
			pac.xorblocksend(ref packetBuffer, ticks);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)(nOffset-2)), 0, packetBuffer, 0, 2);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)PacketId.ID_CS_REQUEST_JOIN_FRIEND_HELPER), 0, packetBuffer, 2, 2);
			return nOffset;
		}
	}
	public static class SC_JOIN_FRIEND_HELPER
	{
		public static int RECV_PACKET_ID = 0;
		/// <summary>
		/// The success byte at offset 12 is followed by heroPos at 13, so it returns 17 with 15 in
		/// the length field.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer, System.Boolean success, System.Int32 heroPos)
		{
			int nSize = 0;
			int nOffset = 4;
			long ticks = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216,268435455)<<32));
			System.Buffer.BlockCopy(System.BitConverter.GetBytes(ticks), 0, packetBuffer, nOffset, 8);
			nOffset += 8;
			{
				nSize = 1;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(success), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			{
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes(heroPos), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			pac.xorblocksend(ref packetBuffer, ticks);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)(nOffset-2)), 0, packetBuffer, 0, 2);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)PacketId.ID_SC_JOIN_FRIEND_HELPER), 0, packetBuffer, 2, 2);
			return nOffset;
		}
	}
	//영웅테이블slot구매 => UserHeroSlot
	public static class CS_BUY_USERHEROSLOT
	{
		/// <summary>
		/// This class shares its RECV_PACKET_ID with CS_BUY_USERITEMSLOT; only the type number
		/// written below tells the two requests apart.
		/// </summary>
		public static int RECV_PACKET_ID = PacketId.ID_SC_USERDATA;
		/// <summary>
		/// Body-less 12-byte packet with ID_CS_BUY_USERHEROSLOT in bytes 2-3.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer)
		{
			int nOffset = 4;
			long ticks = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216,268435455)<<32));
			System.Buffer.BlockCopy(System.BitConverter.GetBytes(ticks), 0, packetBuffer, nOffset, 8);
			nOffset += 8;
			pac.xorblocksend(ref packetBuffer, ticks);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)(nOffset-2)), 0, packetBuffer, 0, 2);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)PacketId.ID_CS_BUY_USERHEROSLOT), 0, packetBuffer, 2, 2);
			return nOffset;
		}
	}
	//장비가방slot구매 => UserItemSlot
	public static class CS_BUY_USERITEMSLOT
	{
		public static int RECV_PACKET_ID = PacketId.ID_SC_USERDATA;
		/// <summary>
		/// Body-less 12-byte packet with ID_CS_BUY_USERITEMSLOT in bytes 2-3.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer)
		{
			int nOffset = 4;
			long ticks = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216,268435455)<<32));
			System.Buffer.BlockCopy(System.BitConverter.GetBytes(ticks), 0, packetBuffer, nOffset, 8);
			nOffset += 8;
			pac.xorblocksend(ref packetBuffer, ticks);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)(nOffset-2)), 0, packetBuffer, 0, 2);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)PacketId.ID_CS_BUY_USERITEMSLOT), 0, packetBuffer, 2, 2);
			return nOffset;
		}
	}
	public static class CS_REQUEST_CREDENTIAL_VERIFICATION
	{
		public static int RECV_PACKET_ID = PacketId.ID_SC_REQUEST_CREDENTIAL_VERIFICATION_RESULT;
		/// <summary>
		/// loginServiceType is sent as Int32 at offset 12, followed by the credential as a
		/// length-prefixed UTF-8 string. "abc" returns 12 + 4 + 2 + 3 = 21 and stores 19; null or
		/// empty returns 18.
		/// </summary>
		public static int MakePacket(byte[] packetBuffer, E_LOGIN_SERVICE_TYPE loginServiceType, System.String credentialToVerify)
		{
			int nSize = 0;
			int nOffset = 4;
			long ticks = (TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216,268435455)<<32));
			System.Buffer.BlockCopy(System.BitConverter.GetBytes(ticks), 0, packetBuffer, nOffset, 8);
			nOffset += 8;
			{
				nSize = 4;
				System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int32)loginServiceType), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			// Null and empty both take the else branch and are sent the same way, as a zero 2-byte
			// length.
			if (credentialToVerify != null && credentialToVerify.Length > 0)
			{
				byte[] sendData_ = System.Text.Encoding.UTF8.GetBytes(credentialToVerify);
				nSize = sizeof(short);
				// As with dispName, an encoded credential over 32767 bytes does not fit the short
				// prefix, though all its bytes are still copied after it.
				System.Buffer.BlockCopy(System.BitConverter.GetBytes((short)sendData_.Length), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
				nSize = sendData_.Length;
				System.Buffer.BlockCopy(sendData_, 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			else
			{
				nSize = sizeof(Int16);
				System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)0), 0, packetBuffer, nOffset, nSize);
				nOffset += nSize;
			}
			// This is the same ordering as every MakePacket here: the body is complete before
			// pac.xorblocksend runs, and the header is written only after it.
			pac.xorblocksend(ref packetBuffer, ticks);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)(nOffset-2)), 0, packetBuffer, 0, 2);
			System.Buffer.BlockCopy(System.BitConverter.GetBytes((Int16)PacketId.ID_CS_REQUEST_CREDENTIAL_VERIFICATION), 0, packetBuffer, 2, 2);
			return nOffset;
		}
	}
}
