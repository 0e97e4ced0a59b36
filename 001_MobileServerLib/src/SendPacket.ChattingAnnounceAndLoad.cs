/*
 * Builds outgoing network packets for chat messages, announcements and battle loading by writing
 * arguments into a byte buffer the caller supplies. Each MakePacket follows the same sequence. It
 * leaves four header bytes free and writes an eight-byte key built from TickCount.Get() and a
 * random value. It then appends its fields in a fixed order and passes the buffer and key to
 * pac.xorblocksend. Last, it writes a two-byte length at offset 0 and a two-byte packet id at
 * offset 2. Strings go out as a two-byte UTF-8 byte count followed by the bytes, lists as a
 * four-byte count followed by each element's fields, enums as four-byte ints and bools as one
 * byte; the nested structs only carry list element values, and the write order inside MakePacket,
 * not their declaration order, defines the wire layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using SA.common.Datas.BattleDefine;

public static partial class SendPacket
{
    public static partial class SC_SENDCHATTING
        {
        	/// <summary>
        	/// Layout after the key: the sender string, chatIdEnum as a 4-byte int, then four
        	/// argument strings. For example, sender "Bob" with all four args null gives 4 + 8 + 2
        	/// + 3 + 4 + 4×2 = 29 bytes returned. packetBuffer must be long enough for the whole
        	/// packet, since Buffer.BlockCopy throws ArgumentException when a copy runs past the
        	/// end of the array.
        	/// </summary>
        	public static int MakePacket( byte[] packetBuffer
                        					,string chattingSender
					                        ,int chatIdEnum
					                        ,string chatArg1
					                        ,string chatArg2
					                        ,string chatArg3
					                        ,string chatArg4
			                                )
			{
				// invokeMsgSize is scratch holding the byte count of the next copy. It must equal
				// what the matching GetBytes call returns: 8 for long, 4 for int and enum casts, 2
				// for Int16, 1 for bool. Otherwise the field is cut short and every later offset
				// shifts.
				int invokeMsgSize = 0;
				// Writing starts at 4 so bytes 0-3 stay free for the length and id, which can only
				// be filled once writeIndex holds the final size.
				int writeIndex = 4;
				// The same key is stored in the packet and handed to pac.xorblocksend. It combines
				// TickCount.Get() with a RandomHelper value shifted left by 32 bits, so it depends
				// on both the tick and the random draw.
				long packetKey = ((long)TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216,268435455 ) << 32) );
				// The key occupies bytes 4-11 in host byte order, as BitConverter produces it;
				// every other multi-byte field in this file uses the same order.
				Buffer.BlockCopy(BitConverter.GetBytes(packetKey), 0, packetBuffer, writeIndex, 8);
				writeIndex += 8;
				// A null string and an empty string take the same branch and both send only a zero
				// length, so the receiver cannot tell them apart.
				if( chattingSender != null && chattingSender.Length > 0 ) {
					// The prefix counts UTF-8 bytes, not characters. "héllo" has 5 characters but
					// encodes to 6 bytes, so the prefix is 6 and writeIndex advances by 8.
					byte[] chattingSenderBuffer = UTF8Encoding.UTF8.GetBytes(chattingSender);
					invokeMsgSize = 2;
					// The two-byte count is written before the bytes themselves so a reader knows
					// how many to consume before the next field.
					Buffer.BlockCopy(BitConverter.GetBytes((Int16)chattingSenderBuffer.Length), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = chattingSenderBuffer.Length;
					Buffer.BlockCopy(chattingSenderBuffer, 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
				} else {
					// Zero-length prefix with no body: an absent sender costs exactly 2 bytes.
					invokeMsgSize = 2;
					Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
				}
				invokeMsgSize = 4;
				// chatIdEnum sits between the variable-length sender and the args, so its offset
				// depends on the sender's encoded length, 16 + 3 = 19 for "Bob".
				Buffer.BlockCopy(BitConverter.GetBytes(chatIdEnum), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				// Each of the four args repeats the sender's encoding and always adds at least 2
				// bytes, so the four together add 8 bytes when all are empty.
				if( chatArg1 != null && chatArg1.Length > 0 ) {
					byte[] chatArg1Buffer = UTF8Encoding.UTF8.GetBytes(chatArg1);
					invokeMsgSize = 2;
					Buffer.BlockCopy(BitConverter.GetBytes((Int16)chatArg1Buffer.Length), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = chatArg1Buffer.Length;
					Buffer.BlockCopy(chatArg1Buffer, 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
				} else {
					invokeMsgSize = 2;
					Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
				}
				if( chatArg2 != null && chatArg2.Length > 0 ) {
					byte[] chatArg2Buffer = UTF8Encoding.UTF8.GetBytes(chatArg2);
					invokeMsgSize = 2;
					Buffer.BlockCopy(BitConverter.GetBytes((Int16)chatArg2Buffer.Length), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = chatArg2Buffer.Length;
					Buffer.BlockCopy(chatArg2Buffer, 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
				} else {
					invokeMsgSize = 2;
					Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
				}
				if( chatArg3 != null && chatArg3.Length > 0 ) {
					byte[] chatArg3Buffer = UTF8Encoding.UTF8.GetBytes(chatArg3);
					invokeMsgSize = 2;
					Buffer.BlockCopy(BitConverter.GetBytes((Int16)chatArg3Buffer.Length), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = chatArg3Buffer.Length;
					Buffer.BlockCopy(chatArg3Buffer, 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
				} else {
					invokeMsgSize = 2;
					Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
				}
				if( chatArg4 != null && chatArg4.Length > 0 ) {
					byte[] chatArg4Buffer = UTF8Encoding.UTF8.GetBytes(chatArg4);
					invokeMsgSize = 2;
					Buffer.BlockCopy(BitConverter.GetBytes((Int16)chatArg4Buffer.Length), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = chatArg4Buffer.Length;
					Buffer.BlockCopy(chatArg4Buffer, 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
				} else {
					invokeMsgSize = 2;
					Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
				}
				// This runs after the whole body is written and before the header. packetBuffer is
				// passed by ref, so the two header writes below go into whatever array the call
				// leaves in that variable.
				pac.xorblocksend(ref packetBuffer, packetKey);
				// The length excludes the 2-byte length field itself but includes the id, key and
				// body: the 29-byte example above stores 27.
				Buffer.BlockCopy(BitConverter.GetBytes((Int16)( writeIndex - sizeof(Int16))), 0, packetBuffer, 0, sizeof(Int16) );
				// The packet id 12 goes at offset 2. Each class here writes its own id: 13, 14, 15
				// and 16 below.
				Buffer.BlockCopy(BitConverter.GetBytes((Int16)12), 0     , packetBuffer, 2, sizeof(Int16) );
				// Returns the number of leading bytes of packetBuffer that form the packet; any
				// bytes past writeIndex are not touched by this method.
				return writeIndex;
			}
    }

    public static class SC_SEND_ANNOUNCE
        {
        	public static int RECV_PACKET_ID = 0;
        	
        	/// <summary>
        	/// Layout after the key: priority as a 4-byte int, then the message string. Sending
        	/// "hello" gives 4 + 8 + 4 + 2 + 5 = 23 bytes returned and a length field of 21.
        	/// </summary>
        	public static int MakePacket( byte[] packetBuffer
                        					,E_ANNOUNCE priority
					                        ,string announceMessage
			                                )
			{
				int invokeMsgSize = 0;
				int writeIndex = 4;
				long packetKey = ((long)TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216,268435455 ) << 32) );
				Buffer.BlockCopy(BitConverter.GetBytes(packetKey), 0, packetBuffer, writeIndex, 8);
				writeIndex += 8;
				invokeMsgSize = 4;
				// The enum is cast to int, so priority always takes 4 bytes at offset 12.
				Buffer.BlockCopy(BitConverter.GetBytes((int)priority), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				// A null or empty message leaves only the zero prefix, making the packet 18 bytes
				// with a length field of 16.
				if( announceMessage != null && announceMessage.Length > 0 ) {
					byte[] announceMessageBuffer = UTF8Encoding.UTF8.GetBytes(announceMessage);
					invokeMsgSize = 2;
					Buffer.BlockCopy(BitConverter.GetBytes((Int16)announceMessageBuffer.Length), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = announceMessageBuffer.Length;
					Buffer.BlockCopy(announceMessageBuffer, 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
				} else {
					invokeMsgSize = 2;
					Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
				}
				// The finishing order is the same as in SC_SENDCHATTING: this call happens first,
				// then the length and id overwrite bytes 0-3.
				pac.xorblocksend(ref packetBuffer, packetKey);
				Buffer.BlockCopy(BitConverter.GetBytes((Int16)( writeIndex - sizeof(Int16))), 0, packetBuffer, 0, sizeof(Int16) );
				// The packet id here is 13.
				Buffer.BlockCopy(BitConverter.GetBytes((Int16)13), 0     , packetBuffer, 2, sizeof(Int16) );
				return writeIndex;
			}
    }

    public static class SC_SEND_ANNOUNCE_DISPLAY_STRING
        {
        	public static int RECV_PACKET_ID = 0;
        	
        	/// <summary>
        	/// Layout after the key: priority, then displayStringId, as two 4-byte ints, then four
        	/// strings encoded like the chat args. With all args null or empty the packet is 4 + 8
        	/// + 4 + 4 + 4×2 = 28 bytes and the length field is 26.
        	/// </summary>
        	public static int MakePacket( byte[] packetBuffer
                        					,E_ANNOUNCE priority
					                        ,int displayStringId
					                        ,string chatArg1
					                        ,string chatArg2
					                        ,string chatArg3
					                        ,string chatArg4
			                                )
			{
				int invokeMsgSize = 0;
				int writeIndex = 4;
				long packetKey = ((long)TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216,268435455 ) << 32) );
				Buffer.BlockCopy(BitConverter.GetBytes(packetKey), 0, packetBuffer, writeIndex, 8);
				writeIndex += 8;
				invokeMsgSize = 4;
				Buffer.BlockCopy(BitConverter.GetBytes((int)priority), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 4;
				// displayStringId has no prefix because it is fixed-size; it always sits at bytes
				// 16-19, right after priority.
				Buffer.BlockCopy(BitConverter.GetBytes(displayStringId), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				// Each arg adds 2 plus its UTF-8 byte count; an arg of "10" adds 4 bytes and
				// pushes every later arg forward by that much.
				if( chatArg1 != null && chatArg1.Length > 0 ) {
					byte[] chatArg1Buffer = UTF8Encoding.UTF8.GetBytes(chatArg1);
					invokeMsgSize = 2;
					Buffer.BlockCopy(BitConverter.GetBytes((Int16)chatArg1Buffer.Length), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = chatArg1Buffer.Length;
					Buffer.BlockCopy(chatArg1Buffer, 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
				} else {
					invokeMsgSize = 2;
					Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
				}
				if( chatArg2 != null && chatArg2.Length > 0 ) {
					byte[] chatArg2Buffer = UTF8Encoding.UTF8.GetBytes(chatArg2);
					invokeMsgSize = 2;
					Buffer.BlockCopy(BitConverter.GetBytes((Int16)chatArg2Buffer.Length), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = chatArg2Buffer.Length;
					Buffer.BlockCopy(chatArg2Buffer, 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
				} else {
					invokeMsgSize = 2;
					Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
				}
				if( chatArg3 != null && chatArg3.Length > 0 ) {
					byte[] chatArg3Buffer = UTF8Encoding.UTF8.GetBytes(chatArg3);
					invokeMsgSize = 2;
					Buffer.BlockCopy(BitConverter.GetBytes((Int16)chatArg3Buffer.Length), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = chatArg3Buffer.Length;
					Buffer.BlockCopy(chatArg3Buffer, 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
				} else {
					invokeMsgSize = 2;
					Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
				}
				if( chatArg4 != null && chatArg4.Length > 0 ) {
					byte[] chatArg4Buffer = UTF8Encoding.UTF8.GetBytes(chatArg4);
					invokeMsgSize = 2;
					Buffer.BlockCopy(BitConverter.GetBytes((Int16)chatArg4Buffer.Length), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = chatArg4Buffer.Length;
					Buffer.BlockCopy(chatArg4Buffer, 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
				} else {
					invokeMsgSize = 2;
					Buffer.BlockCopy(BitConverter.GetBytes((Int16)0), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
				}
				// The header is again written only after this call, so the length and id below
				// reflect the final writeIndex.
				pac.xorblocksend(ref packetBuffer, packetKey);
				Buffer.BlockCopy(BitConverter.GetBytes((Int16)( writeIndex - sizeof(Int16))), 0, packetBuffer, 0, sizeof(Int16) );
				// The packet id here is 14.
				Buffer.BlockCopy(BitConverter.GetBytes((Int16)14), 0     , packetBuffer, 2, sizeof(Int16) );
				return writeIndex;
			}
    }

	 public static class CS_LOAD
        {
        	/// <summary>
        	/// CS_LOAD sets RECV_PACKET_ID to PacketId.ID_SC_LOAD, whereas the other classes here
        	/// set theirs to 0.
        	/// </summary>
        	public static int RECV_PACKET_ID = PacketId.ID_SC_LOAD;
        	
			/// <summary>
			/// Wraps a single HERO_POS. MakePacket writes each entry as a 4-byte int, so a list of
			/// N entries adds 4N bytes after its count.
			/// </summary>
			public struct userHeroPosRemappingList
				{
				public HERO_POS		heroPos;
				public userHeroPosRemappingList( 
				                         HERO_POS     		argheroPos_1)
				{
					heroPos = argheroPos_1;
				}
				};
			
			/// <summary>
			/// Writes a fixed block of 96 bytes, header included, followed by 4 bytes per remapping
			/// entry. Five entries give 116 bytes returned and a length field of 114. The one-byte
			/// bools leave later fields at offsets that are not multiples of 4, so the layout has
			/// to be read field by field in this exact order.
			/// </summary>
			public static int MakePacket( byte[] packetBuffer
                        					,BATTLETYPE battleType
					                        ,int loadMapId
					                        ,MYDECK_TAB currentDeck
					                        ,bool customUserParty
					                        ,int userParty1HeroTemplateId
					                        ,int userParty2HeroTemplateId
					                        ,int userParty3HeroTemplateId
					                        ,int userParty4HeroTemplateId
					                        ,int userParty5HeroTemplateId
					                        ,bool customEnemyParty
					                        ,int enemyParty1HeroTemplateId
					                        ,int enemyParty2HeroTemplateId
					                        ,int enemyParty3HeroTemplateId
					                        ,int enemyParty4HeroTemplateId
					                        ,int enemyParty5HeroTemplateId
					                        ,bool castSkillInNormalAttack
					                        ,int ultimateItemId
					                        ,bool pvpIsDummy
					                        ,long pvpUserUniqueKey
					                        ,long helperFriendIdOrUserKey
					                        ,E_FRIENDSTATUS helperFriendStatus
					                        ,List<SendPacket.CS_LOAD.userHeroPosRemappingList> userHeroPosRemappingListTupleList
			                                )
			{
				int invokeMsgSize = 0;
				int writeIndex = 4;
				long packetKey = ((long)TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216,268435455 ) << 32) );
				Buffer.BlockCopy(BitConverter.GetBytes(packetKey), 0, packetBuffer, writeIndex, 8);
				writeIndex += 8;
				invokeMsgSize = 4;
				// battleType starts at byte 12, loadMapId at 16 and currentDeck at 20.
				Buffer.BlockCopy(BitConverter.GetBytes((int)battleType), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 4;
				Buffer.BlockCopy(BitConverter.GetBytes(loadMapId), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 4;
				Buffer.BlockCopy(BitConverter.GetBytes((int)currentDeck), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 1;
				// GetBytes(bool) yields a single byte, 1 for true and 0 for false. customUserParty
				// therefore sits alone at byte 24, and the five user-party ids follow at 25, 29,
				// 33, 37 and 41.
				Buffer.BlockCopy(BitConverter.GetBytes(customUserParty), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 4;
				// All five template ids are written whatever customUserParty holds; the flag does
				// not change the layout.
				Buffer.BlockCopy(BitConverter.GetBytes(userParty1HeroTemplateId), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 4;
				Buffer.BlockCopy(BitConverter.GetBytes(userParty2HeroTemplateId), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 4;
				Buffer.BlockCopy(BitConverter.GetBytes(userParty3HeroTemplateId), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 4;
				Buffer.BlockCopy(BitConverter.GetBytes(userParty4HeroTemplateId), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 4;
				Buffer.BlockCopy(BitConverter.GetBytes(userParty5HeroTemplateId), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 1;
				// customEnemyParty is at byte 45, and the five enemy-party ids fill bytes 46-65
				// the same way.
				Buffer.BlockCopy(BitConverter.GetBytes(customEnemyParty), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 4;
				Buffer.BlockCopy(BitConverter.GetBytes(enemyParty1HeroTemplateId), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 4;
				Buffer.BlockCopy(BitConverter.GetBytes(enemyParty2HeroTemplateId), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 4;
				Buffer.BlockCopy(BitConverter.GetBytes(enemyParty3HeroTemplateId), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 4;
				Buffer.BlockCopy(BitConverter.GetBytes(enemyParty4HeroTemplateId), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 4;
				Buffer.BlockCopy(BitConverter.GetBytes(enemyParty5HeroTemplateId), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 1;
				// castSkillInNormalAttack is at byte 66, ultimateItemId at 67-70 and pvpIsDummy at
				// 71.
				Buffer.BlockCopy(BitConverter.GetBytes(castSkillInNormalAttack), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 4;
				Buffer.BlockCopy(BitConverter.GetBytes(ultimateItemId), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 1;
				Buffer.BlockCopy(BitConverter.GetBytes(pvpIsDummy), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 8;
				// The two 8-byte keys fill bytes 72-79 and 80-87, and helperFriendStatus takes
				// 88-91 as an int.
				Buffer.BlockCopy(BitConverter.GetBytes(pvpUserUniqueKey), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 8;
				Buffer.BlockCopy(BitConverter.GetBytes(helperFriendIdOrUserKey), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 4;
				Buffer.BlockCopy(BitConverter.GetBytes((int)helperFriendStatus), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 4;
				// The count goes at bytes 92-95. A null list throws at .Count after the fixed
				// fields are already in the buffer, while an empty list writes a count of 0 and
				// nothing more.
				Buffer.BlockCopy(BitConverter.GetBytes(userHeroPosRemappingListTupleList.Count), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				// Entries are written in list order with no per-entry prefix, so the count alone
				// tells the reader how many 4-byte values follow.
				foreach( SendPacket.CS_LOAD.userHeroPosRemappingList listitem in userHeroPosRemappingListTupleList) {
					invokeMsgSize = 4;
					Buffer.BlockCopy(BitConverter.GetBytes((int)listitem.heroPos), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
				}
				pac.xorblocksend(ref packetBuffer, packetKey);
				Buffer.BlockCopy(BitConverter.GetBytes((Int16)( writeIndex - sizeof(Int16))), 0, packetBuffer, 0, sizeof(Int16) );
				// The packet id here is 15.
				Buffer.BlockCopy(BitConverter.GetBytes((Int16)15), 0     , packetBuffer, 2, sizeof(Int16) );
				return writeIndex;
			}
    }

     public static partial class SC_LOAD
        {
        	public static int RECV_PACKET_ID = 0;
        	
			/// <summary>
			/// Each element is written as 36 bytes in declaration order: key 8, pos 4, template 4,
			/// level 4, exp 8, enchant 4, reduce 4. Here heroPos is a plain int, unlike the
			/// HERO_POS enum used in CS_LOAD.
			/// </summary>
			public struct userHeroList
				{
				public long heroUniqueKey;
				public int heroPos;
				public int heroTemplateId;
				public int heroLevel;
				public long currentExp;
				public int heroEnchantNo;
				public int reduceSkillCoolPercent;
				public userHeroList( 
				                         long     		argheroUniqueKey_1
				                         ,int     		argheroPos_2
				                         ,int     		argheroTemplateId_3
				                         ,int     		argheroLevel_4
				                         ,long     		argcurrentExp_5
				                         ,int     		argheroEnchantNo_6
				                         ,int     		argreduceSkillCoolPercent_7)
				{
					heroUniqueKey = argheroUniqueKey_1;
					heroPos = argheroPos_2;
					heroTemplateId = argheroTemplateId_3;
					heroLevel = argheroLevel_4;
					currentExp = argcurrentExp_5;
					heroEnchantNo = argheroEnchantNo_6;
					reduceSkillCoolPercent = argreduceSkillCoolPercent_7;
				}
				};
			/// <summary>
			/// Each element is written as 12 bytes: heroPos, curHP, maxHP.
			/// </summary>
			public struct userHeroAndEnemyHpList
				{
				public int heroPos;
				public int curHP;
				public int maxHP;
				public userHeroAndEnemyHpList( 
				                         int     		argheroPos_1
				                         ,int     		argcurHP_2
				                         ,int     		argmaxHP_3)
				{
					heroPos = argheroPos_1;
					curHP = argcurHP_2;
					maxHP = argmaxHP_3;
				}
				};
			/// <summary>
			/// Each element is written as 48 bytes: the two longs first, then eight 4-byte values,
			/// with the three E_BUFF_DEBUFF_TYPE stats cast to int.
			/// </summary>
			public struct heroEquippedItemList
				{
				public long heroUniqueKey;
				public long itemDbId;
				public int equippedItemTemplateId;
				public int equippedItemEnchantNo;
				public DataSheet.E_BUFF_DEBUFF_TYPE equipStat1;
				public DataSheet.E_BUFF_DEBUFF_TYPE equipStat2;
				public DataSheet.E_BUFF_DEBUFF_TYPE equipStat3;
				public int equipVal1;
				public int equipVal2;
				public int equipVal3;
				public heroEquippedItemList( 
				                         long     		argheroUniqueKey_1
				                         ,long     		argitemDbId_2
				                         ,int     		argequippedItemTemplateId_3
				                         ,int     		argequippedItemEnchantNo_4
				                         ,DataSheet.E_BUFF_DEBUFF_TYPE     		argequipStat1_5
				                         ,DataSheet.E_BUFF_DEBUFF_TYPE     		argequipStat2_6
				                         ,DataSheet.E_BUFF_DEBUFF_TYPE     		argequipStat3_7
				                         ,int     		argequipVal1_8
				                         ,int     		argequipVal2_9
				                         ,int     		argequipVal3_10)
				{
					heroUniqueKey = argheroUniqueKey_1;
					itemDbId = argitemDbId_2;
					equippedItemTemplateId = argequippedItemTemplateId_3;
					equippedItemEnchantNo = argequippedItemEnchantNo_4;
					equipStat1 = argequipStat1_5;
					equipStat2 = argequipStat2_6;
					equipStat3 = argequipStat3_7;
					equipVal1 = argequipVal1_8;
					equipVal2 = argequipVal2_9;
					equipVal3 = argequipVal3_10;
				}
				};
			/// <summary>
			/// Each element is written as 16 bytes: four ints in declaration order.
			/// </summary>
			public struct stageRewardList
				{
				public int showStage;
				public int rewardType;
				public int rewardTemplateId;
				public int rewardAmount;
				public stageRewardList( 
				                         int     		argshowStage_1
				                         ,int     		argrewardType_2
				                         ,int     		argrewardTemplateId_3
				                         ,int     		argrewardAmount_4)
				{
					showStage = argshowStage_1;
					rewardType = argrewardType_2;
					rewardTemplateId = argrewardTemplateId_3;
					rewardAmount = argrewardAmount_4;
				}
				};
			public partial struct stageEnemyHeroList
				{
				/// <summary>
				/// stageEnemyHeroList elements are written as 16 bytes in the order stageNo,
				/// heroPos, heroTemplateId, heroLevel.
				/// </summary>
				public int stageNo;
				public int heroPos;
				public int heroTemplateId;
				public int heroLevel;
				};
			
			/// <summary>
			/// Six counted lists are interleaved with fixed fields. With every list empty the
			/// packet is 77 bytes, and each element adds 36, 12, 48, 16, 16 or 20 bytes depending
			/// on its list. For example, 3 heroes and 3 hp entries with the rest empty give 77 +
			/// 108 + 36 = 221 bytes returned and a length field of 219. Every list argument is read
			/// through .Count unconditionally, so none may be null.
			/// </summary>
			public static int MakePacket( byte[] packetBuffer
                        					,List<SendPacket.SC_LOAD.userHeroList> userHeroListTupleList
					                        ,List<SendPacket.SC_LOAD.userHeroAndEnemyHpList> userHeroAndEnemyHpListTupleList
					                        ,BATTLETYPE battleType
					                        ,int loadMapId
					                        ,long userUniqueKey
					                        ,int leaderHeroTemplateId
					                        ,int leaderHeroLevel
					                        ,long leaderHeroUniqueId
					                        ,List<SendPacket.SC_LOAD.heroEquippedItemList> heroEquippedItemListTupleList
					                        ,List<SendPacket.SC_LOAD.stageRewardList> stageRewardListTupleList
					                        ,List<SendPacket.SC_LOAD.stageEnemyHeroList> stageEnemyHeroListTupleList
					                        ,List<SendPacket.SC_LOAD.customEnemyList> customEnemyListTupleList
					                        ,E_TUTORIALSTATUS tutorialStatus
					                        ,bool eventBoostHeroDropProb
					                        ,bool eventBoostItemDropProb
					                        ,bool eventBoostGoldAmount
					                        ,bool eventBoostExpAmount
					                        ,bool canUse4xGameSpeed
			                                )
			{
				int invokeMsgSize = 0;
				int writeIndex = 4;
				long packetKey = ((long)TickCount.Get() | ((long)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(16777216,268435455 ) << 32) );
				Buffer.BlockCopy(BitConverter.GetBytes(packetKey), 0, packetBuffer, writeIndex, 8);
				writeIndex += 8;
				invokeMsgSize = 4;
				// The hero count goes at bytes 12-15, directly after the key, so it is the only
				// list whose position does not depend on earlier list sizes.
				Buffer.BlockCopy(BitConverter.GetBytes(userHeroListTupleList.Count), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				foreach( SendPacket.SC_LOAD.userHeroList listitem in userHeroListTupleList) {
					// Each line pairs setting the size with the copy that uses it; keep the two
					// together when reordering fields.
					invokeMsgSize = 8;Buffer.BlockCopy(BitConverter.GetBytes(listitem.heroUniqueKey), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = 4;Buffer.BlockCopy(BitConverter.GetBytes(listitem.heroPos), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = 4;Buffer.BlockCopy(BitConverter.GetBytes(listitem.heroTemplateId), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = 4;Buffer.BlockCopy(BitConverter.GetBytes(listitem.heroLevel), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = 8;Buffer.BlockCopy(BitConverter.GetBytes(listitem.currentExp), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = 4;Buffer.BlockCopy(BitConverter.GetBytes(listitem.heroEnchantNo), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = 4;Buffer.BlockCopy(BitConverter.GetBytes(listitem.reduceSkillCoolPercent), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
				}
				invokeMsgSize = 4;
				// The hp list starts right after the last hero entry. With 3 heroes its count
				// lands at 16 + 108 = 124.
				Buffer.BlockCopy(BitConverter.GetBytes(userHeroAndEnemyHpListTupleList.Count), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				foreach( SendPacket.SC_LOAD.userHeroAndEnemyHpList listitem in userHeroAndEnemyHpListTupleList) {
					invokeMsgSize = 4;Buffer.BlockCopy(BitConverter.GetBytes(listitem.heroPos), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = 4;Buffer.BlockCopy(BitConverter.GetBytes(listitem.curHP), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = 4;Buffer.BlockCopy(BitConverter.GetBytes(listitem.maxHP), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
				}
				invokeMsgSize = 4;
				// The fixed block of battleType, loadMapId, userUniqueKey, leaderHeroTemplateId,
				// leaderHeroLevel and leaderHeroUniqueId totals 32 bytes, and its offset still
				// moves with the two list sizes before it.
				Buffer.BlockCopy(BitConverter.GetBytes((int)battleType), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 4;
				Buffer.BlockCopy(BitConverter.GetBytes(loadMapId), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 8;
				// userUniqueKey and, below, leaderHeroUniqueId are longs and take 8 bytes each.
				Buffer.BlockCopy(BitConverter.GetBytes(userUniqueKey), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 4;
				Buffer.BlockCopy(BitConverter.GetBytes(leaderHeroTemplateId), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 4;
				Buffer.BlockCopy(BitConverter.GetBytes(leaderHeroLevel), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 8;
				Buffer.BlockCopy(BitConverter.GetBytes(leaderHeroUniqueId), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 4;
				// The equipped-item count follows the leader fields; its entries are 48 bytes
				// each, the largest element in this packet.
				Buffer.BlockCopy(BitConverter.GetBytes(heroEquippedItemListTupleList.Count), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				foreach( SendPacket.SC_LOAD.heroEquippedItemList listitem in heroEquippedItemListTupleList) {
					invokeMsgSize = 8;Buffer.BlockCopy(BitConverter.GetBytes(listitem.heroUniqueKey), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = 8;Buffer.BlockCopy(BitConverter.GetBytes(listitem.itemDbId), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = 4;Buffer.BlockCopy(BitConverter.GetBytes(listitem.equippedItemTemplateId), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = 4;Buffer.BlockCopy(BitConverter.GetBytes(listitem.equippedItemEnchantNo), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					// The three stat enums are cast to int so each takes 4 bytes regardless of how
					// the enum is declared.
					invokeMsgSize = 4;Buffer.BlockCopy(BitConverter.GetBytes((int)listitem.equipStat1), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = 4;Buffer.BlockCopy(BitConverter.GetBytes((int)listitem.equipStat2), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = 4;Buffer.BlockCopy(BitConverter.GetBytes((int)listitem.equipStat3), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = 4;Buffer.BlockCopy(BitConverter.GetBytes(listitem.equipVal1), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = 4;Buffer.BlockCopy(BitConverter.GetBytes(listitem.equipVal2), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = 4;Buffer.BlockCopy(BitConverter.GetBytes(listitem.equipVal3), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
				}
				invokeMsgSize = 4;
				// The reward list follows the equipment list with 16 bytes per entry.
				Buffer.BlockCopy(BitConverter.GetBytes(stageRewardListTupleList.Count), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				foreach( SendPacket.SC_LOAD.stageRewardList listitem in stageRewardListTupleList) {
					invokeMsgSize = 4;Buffer.BlockCopy(BitConverter.GetBytes(listitem.showStage), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = 4;Buffer.BlockCopy(BitConverter.GetBytes(listitem.rewardType), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = 4;Buffer.BlockCopy(BitConverter.GetBytes(listitem.rewardTemplateId), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = 4;Buffer.BlockCopy(BitConverter.GetBytes(listitem.rewardAmount), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
				}
				invokeMsgSize = 4;
				// The stage enemy list follows with 16 bytes per entry.
				Buffer.BlockCopy(BitConverter.GetBytes(stageEnemyHeroListTupleList.Count), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				foreach( SendPacket.SC_LOAD.stageEnemyHeroList listitem in stageEnemyHeroListTupleList) {
					invokeMsgSize = 4;Buffer.BlockCopy(BitConverter.GetBytes(listitem.stageNo), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = 4;Buffer.BlockCopy(BitConverter.GetBytes(listitem.heroPos), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = 4;Buffer.BlockCopy(BitConverter.GetBytes(listitem.heroTemplateId), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = 4;Buffer.BlockCopy(BitConverter.GetBytes(listitem.heroLevel), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
				}
				invokeMsgSize = 4;
				Buffer.BlockCopy(BitConverter.GetBytes(customEnemyListTupleList.Count), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				// customEnemyList entries take 20 bytes each: template, level and enchant as ints,
				// then the 8-byte heroUniqueKey last, which is not the order userHeroList uses for
				// the same kind of values.
				foreach( SendPacket.SC_LOAD.customEnemyList listitem in customEnemyListTupleList) {
					invokeMsgSize = 4;Buffer.BlockCopy(BitConverter.GetBytes(listitem.heroTemplateId), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = 4;Buffer.BlockCopy(BitConverter.GetBytes(listitem.heroLevel), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = 4;Buffer.BlockCopy(BitConverter.GetBytes(listitem.heroEnchantNo), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
					invokeMsgSize = 8;Buffer.BlockCopy(BitConverter.GetBytes(listitem.heroUniqueKey), 0, packetBuffer, writeIndex, invokeMsgSize);
					writeIndex += invokeMsgSize;
				}
				invokeMsgSize = 4;
				// tutorialStatus is an int, and the five one-byte flags after it end the packet,
				// so the last 9 bytes always have this fixed shape.
				Buffer.BlockCopy(BitConverter.GetBytes((int)tutorialStatus), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 1;
				Buffer.BlockCopy(BitConverter.GetBytes(eventBoostHeroDropProb), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 1;
				Buffer.BlockCopy(BitConverter.GetBytes(eventBoostItemDropProb), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 1;
				Buffer.BlockCopy(BitConverter.GetBytes(eventBoostGoldAmount), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 1;
				Buffer.BlockCopy(BitConverter.GetBytes(eventBoostExpAmount), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				invokeMsgSize = 1;
				Buffer.BlockCopy(BitConverter.GetBytes(canUse4xGameSpeed), 0, packetBuffer, writeIndex, invokeMsgSize);
				writeIndex += invokeMsgSize;
				// As in every MakePacket here, this call happens before the header, and the header
				// bytes are written afterwards.
				pac.xorblocksend(ref packetBuffer, packetKey);
				Buffer.BlockCopy(BitConverter.GetBytes((Int16)( writeIndex - sizeof(Int16))), 0, packetBuffer, 0, sizeof(Int16) );
				// The packet id here is 16.
				Buffer.BlockCopy(BitConverter.GetBytes((Int16)16), 0     , packetBuffer, 2, sizeof(Int16) );
				// Returns the full size, including the 4 header bytes, that the caller should take
				// from packetBuffer.
				return writeIndex;
			}
    }
}
