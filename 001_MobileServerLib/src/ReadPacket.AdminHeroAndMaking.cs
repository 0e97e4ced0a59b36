/*
 * Decodes binary packets into public fields: stack item lists, admin commands, announcement pages,
 * hero merge, evolve and enchant results, crafting requests and results, hero experience and deck
 * position changes, and skill effect activations. Each constructor reads a 2-byte size and an
 * 8-byte code and passes the buffer and code by reference to pac.xorblockread. If the buffer is
 * still non-null after that call, the constructor reads the body fields in a fixed order with
 * BitConverter, advancing readIndex by each field's width. Lists are a 4-byte count followed by
 * records, and each record is parsed by a nested GetTuple that advances the caller's index by
 * reference. Read order is the wire layout, so any change must match the sender byte for byte.
 */
using System;

using UnityEngine;
using System.Text;
using System.Collections.Generic;

public partial class ReadPacket
{
	public partial class SC_USERSTACKITEM {
		/// <summary>
		/// Filled in wire order by the constructor. Each record takes 12 bytes: a 4-byte templateId
		/// followed by an 8-byte amount.
		/// </summary>
		public List<userStackItemsTuple> userStackItemsTupleList = new List<userStackItemsTuple>(); // (int:templateId), (long:amount)
		/// <summary>
		/// beginPos lets the packet start partway through a larger array, and the body starts at
		/// beginPos + 10. Example with two items: clearCache (1 byte) + count (4 bytes) + 2 × 12
		/// bytes = 29 body bytes, so readIndex ends at beginPos + 39.
		/// </summary>
		public SC_USERSTACKITEM(byte[] packetBuffer, int beginPos = 0) {
			// The code must be read before xorblockread because it is that call's argument.
			// Because packetBuffer is passed by ref, the call can replace the array, and every
			// later read uses whatever array it leaves behind. mReadSuccess is set to true at the
			// end whether or not the body was read.
			int readIndex = beginPos; Int16 packetSize = BitConverter.ToInt16(packetBuffer, readIndex); readIndex = readIndex + 2; long packetCode = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8; pac.xorblockread(ref packetBuffer, packetCode); {
				if (packetBuffer != null) {
					// The count is not range-checked, so a zero or negative count leaves the list
					// empty. If the buffer ends before a field, BitConverter throws and the
					// constructor does not complete.
					clearCache = BitConverter.ToBoolean(packetBuffer, readIndex); readIndex = readIndex + 1; CountOf_userStackItems = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4; for (int i = 0; i < CountOf_userStackItems; i++) {
						// The shown GetTuple implementations always return a new object, so the
						// null check only stops the loop if a GetTuple is changed to return null.
						var tuple = userStackItemsTuple.GetTuple(packetBuffer, ref readIndex); if (tuple == null) break; userStackItemsTupleList.AddListVal(tuple);
					}
				}
			} mReadSuccess = true;
		}
		public class userStackItemsTuple {
			public int templateId;
			public long amount;
			public userStackItemsTuple() { }
			/// <summary>
			/// Reads one record at readIndex and advances the index by 12 through the ref
			/// parameter, so the caller's next read starts right after the record.
			/// </summary>
			public static userStackItemsTuple GetTuple(byte[] packetBuffer, ref int readIndex) {
				var tuple = new userStackItemsTuple();
				tuple.templateId = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4;
				tuple.amount = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8;
				return tuple;
			}
		}
	}

	/// <summary>
	/// Holds an admin command code with two int arguments, two float arguments and one optional
	/// string argument.
	/// </summary>
	public class CS_ADMINCOMMAND {
		/// <summary>
		/// commandArgString starts as string.Empty and keeps that value when the encoded length is
		/// zero or negative.
		/// </summary>
		public bool mReadSuccess; public ADMINCOMMAND adminCommand; public int commandArgInt1; public int commandArgInt2; public float commandArgFloat1; public float commandArgFloat2; public string commandArgString = string.Empty;
		/// <summary>
		/// Body layout: five 4-byte fields at offsets +10, +14, +18, +22 and +26, a 2-byte string
		/// length at +30, and the string bytes from +32. Example: a length of 5 places the string
		/// at +32..+36, and readIndex ends at beginPos + 37.
		/// </summary>
		public CS_ADMINCOMMAND(byte[] packetBuffer, int beginPos = 0) {
			int readIndex = beginPos; Int16 packetSize = BitConverter.ToInt16(packetBuffer, readIndex); readIndex = readIndex + 2; long packetCode = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8; pac.xorblockread(ref packetBuffer, packetCode); {
				if (packetBuffer != null) {
					// The cast to ADMINCOMMAND accepts any int, including values that match no
					// enum member. The string length is read as a signed 16-bit value and widened
					// to int, so wire values from 0x8000 upward become negative and skip the
					// string.
					adminCommand = (ADMINCOMMAND)BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4; commandArgInt1 = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4; commandArgInt2 = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4; commandArgFloat1 = BitConverter.ToSingle(packetBuffer, readIndex); readIndex = readIndex + 4; commandArgFloat2 = BitConverter.ToSingle(packetBuffer, readIndex); readIndex = readIndex + 4; int commandArgStringSize = BitConverter.ToInt16(packetBuffer, readIndex); readIndex = readIndex + 2; if (commandArgStringSize > 0) {
						// The length counts UTF-8 bytes, not characters. For example, a single
						// 3-byte character needs a length of 3.
						commandArgString = Encoding.UTF8.GetString(packetBuffer, readIndex, commandArgStringSize); readIndex = readIndex + commandArgStringSize;
					}
				}
			} mReadSuccess = true;
		}
	}

	/// <summary>
	/// The body is a single 4-byte page number at beginPos + 10.
	/// </summary>
	public class CS_ANNOUNCE_LIST {
		public bool mReadSuccess; public int announceListPageNo;
		public CS_ANNOUNCE_LIST(byte[] packetBuffer, int beginPos = 0) {
			int readIndex = beginPos; Int16 packetSize = BitConverter.ToInt16(packetBuffer, readIndex); readIndex = readIndex + 2; long packetCode = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8; pac.xorblockread(ref packetBuffer, packetCode); {
				if (packetBuffer != null) {
					announceListPageNo = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4;
				}
			} mReadSuccess = true;
		}
	}
	/// <summary>
	/// The body has three parts: a count-prefixed list of top messages, a page number, then a
	/// second count-prefixed list of messages.
	/// </summary>
	public class SC_ANNOUNCE_LIST {
		public bool mReadSuccess;
		/// <summary>
		/// The count field is filled only while decoding. The public list holds the records that
		/// were read.
		/// </summary>
		private int CountOf_topAnnounceMessages; public List<topAnnounceMessagesTuple> topAnnounceMessagesTupleList = new List<topAnnounceMessagesTuple>(); // (int:messageId), (string<2+len>:messageText:2)
		public int announceListPageNo;
		private int CountOf_announceMessages; public List<announceMessagesTuple> announceMessagesTupleList = new List<announceMessagesTuple>(); // (int:messageId), (string<2+len>:messageText:2)
		/// <summary>
		/// The three parts must be read in this order because the page number's offset depends on
		/// how many bytes the first list's variable-length texts take. Example: one top message
		/// with a 4-byte text uses 4 + (4 + 2 + 4) = 14 bytes, which puts the page number at
		/// beginPos + 24.
		/// </summary>
		public SC_ANNOUNCE_LIST(byte[] packetBuffer, int beginPos = 0) {
			int readIndex = beginPos; Int16 packetSize = BitConverter.ToInt16(packetBuffer, readIndex); readIndex = readIndex + 2; long packetCode = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8; pac.xorblockread(ref packetBuffer, packetCode); {
				if (packetBuffer != null) {
					// A zero or negative count reads no records and moves straight on to the page
					// number.
					CountOf_topAnnounceMessages = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4; for (int i = 0; i < CountOf_topAnnounceMessages; i++) {
						var tuple = topAnnounceMessagesTuple.GetTuple(packetBuffer, ref readIndex); if (tuple == null) break; topAnnounceMessagesTupleList.AddListVal(tuple);
					}
					// The page number can only be located after the first list's records have
					// advanced readIndex past their texts.
					announceListPageNo = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4;
					// The second list starts immediately after the page number and is read the
					// same way as the first.
					CountOf_announceMessages = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4; for (int i = 0; i < CountOf_announceMessages; i++) {
						var tuple = announceMessagesTuple.GetTuple(packetBuffer, ref readIndex); if (tuple == null) break; announceMessagesTupleList.AddListVal(tuple);
					}
				}
			} mReadSuccess = true;
		}
		/// <summary>
		/// A record in the first list: a message id plus text. It is laid out exactly like
		/// announceMessagesTuple but is a separate class.
		/// </summary>
		public class topAnnounceMessagesTuple {
			public int messageId;
			public string messageText = string.Empty;
			public topAnnounceMessagesTuple() { }
			/// <summary>
			/// Reads a 4-byte id and a 2-byte length, then that many UTF-8 bytes. Example: a 6-byte
			/// text consumes 4 + 2 + 6 = 12 bytes.
			/// </summary>
			public static topAnnounceMessagesTuple GetTuple(byte[] packetBuffer, ref int readIndex) {
				var tuple = new topAnnounceMessagesTuple();
				tuple.messageId = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4;
				// A zero or negative length leaves messageText empty and advances past the length
				// field only.
				int messageTextSize = BitConverter.ToInt16(packetBuffer, readIndex); readIndex = readIndex + 2; if (messageTextSize > 0) {
					tuple.messageText = Encoding.UTF8.GetString(packetBuffer, readIndex, messageTextSize); readIndex = readIndex + messageTextSize;
				}
				return tuple;
			}
		}
		/// <summary>
		/// A record in the second list, with the same layout as topAnnounceMessagesTuple. Changing
		/// one class's read order does not change the other.
		/// </summary>
		public class announceMessagesTuple {
			public int messageId;
			public string messageText = string.Empty;
			public announceMessagesTuple() { }
			/// <summary>
			/// Advances readIndex by 6 plus the text's byte length, and returns the record for the
			/// caller's loop.
			/// </summary>
			public static announceMessagesTuple GetTuple(byte[] packetBuffer, ref int readIndex) {
				var tuple = new announceMessagesTuple();
				tuple.messageId = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4;
				// A zero or negative length leaves messageText empty, so the next record starts
				// right after the length field.
				int messageTextSize = BitConverter.ToInt16(packetBuffer, readIndex); readIndex = readIndex + 2; if (messageTextSize > 0) {
					tuple.messageText = Encoding.UTF8.GetString(packetBuffer, readIndex, messageTextSize); readIndex = readIndex + messageTextSize;
				}
				return tuple;
			}
		}
	}

	/// <summary>
	/// Carries two 8-byte hero ids, read at beginPos + 10 and beginPos + 18, for a 16-byte body.
	/// </summary>
	public class CS_HERO_MERGE {
		public bool mReadSuccess; public long mat1HeroUniqueId; public long mat2HeroUniqueId;
		public CS_HERO_MERGE(byte[] packetBuffer, int beginPos = 0) {
			int readIndex = beginPos; Int16 packetSize = BitConverter.ToInt16(packetBuffer, readIndex); readIndex = readIndex + 2; long packetCode = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8; pac.xorblockread(ref packetBuffer, packetCode); {
				if (packetBuffer != null) {
					mat1HeroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8; mat2HeroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8;
				}
			} mReadSuccess = true;
		}
	}
	/// <summary>
	/// Result of a merge: a success flag, the resulting hero's stats, and the ids of the removed
	/// heroes.
	/// </summary>
	public class SC_HERO_MERGE {
		public bool mReadSuccess;
		/// <summary>
		/// These fields are filled in declaration order from the body.
		/// </summary>
		public bool mergeSuccess; public long heroUniqueId; public int heroTemplateId; public int heroLevel; public int heroEnchantNo; public int heroEnchantPoint; public long heroExp;
		/// <summary>
		/// Each record in this list is 8 bytes long.
		/// </summary>
		private int CountOf_deletedHeros; public List<deletedHerosTuple> deletedHerosTupleList = new List<deletedHerosTuple>(); // (long:deletedHeroUniqueId)
		/// <summary>
		/// The fixed part is 1 + 8 + 4 × 4 + 8 = 33 bytes, so the list count sits at beginPos + 43
		/// and the records start at beginPos + 47. Example: three deleted heroes make the body 33 +
		/// 4 + 24 = 61 bytes.
		/// </summary>
		public SC_HERO_MERGE(byte[] packetBuffer, int beginPos = 0) {
			int readIndex = beginPos; Int16 packetSize = BitConverter.ToInt16(packetBuffer, readIndex); readIndex = readIndex + 2; long packetCode = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8; pac.xorblockread(ref packetBuffer, packetCode); {
				if (packetBuffer != null) {
					// heroExp is 8 bytes, while level, enchant number and enchant point are 4
					// bytes each. Widening or narrowing any of them shifts every later offset.
					mergeSuccess = BitConverter.ToBoolean(packetBuffer, readIndex); readIndex = readIndex + 1; heroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8; heroTemplateId = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4; heroLevel = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4; heroEnchantNo = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4; heroEnchantPoint = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4; heroExp = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8; CountOf_deletedHeros = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4; for (int i = 0; i < CountOf_deletedHeros; i++) {
						var tuple = deletedHerosTuple.GetTuple(packetBuffer, ref readIndex); if (tuple == null) break; deletedHerosTupleList.AddListVal(tuple);
					}
				}
			} mReadSuccess = true;
		}
		/// <summary>
		/// This nested record type belongs only to this packet. The other result packets declare
		/// their own type with the same name.
		/// </summary>
		public class deletedHerosTuple {
			public long deletedHeroUniqueId;
			public deletedHerosTuple() { }
			/// <summary>
			/// Reads one 8-byte id and advances readIndex by 8.
			/// </summary>
			public static deletedHerosTuple GetTuple(byte[] packetBuffer, ref int readIndex) {
				var tuple = new deletedHerosTuple();
				tuple.deletedHeroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8;
				return tuple;
			}
		}
	}

	/// <summary>
	/// The body is a single 8-byte hero id at beginPos + 10.
	/// </summary>
	public class CS_HERO_EVOLVE {
		public bool mReadSuccess; public long evolve1HeroUniqueId;
		public CS_HERO_EVOLVE(byte[] packetBuffer, int beginPos = 0) {
			int readIndex = beginPos; Int16 packetSize = BitConverter.ToInt16(packetBuffer, readIndex); readIndex = readIndex + 2; long packetCode = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8; pac.xorblockread(ref packetBuffer, packetCode); {
				if (packetBuffer != null) {
					evolve1HeroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8;
				}
			} mReadSuccess = true;
		}
	}
	/// <summary>
	/// Result of an evolve: a flag, the resulting hero id, and the removed heroes.
	/// </summary>
	public class SC_HERO_EVOLVE {
		public bool mReadSuccess;
		/// <summary>
		/// The flag takes 1 byte and the id 8 bytes, so the list count is at beginPos + 19.
		/// </summary>
		public bool evolveSuccess; public long heroUniqueId;
		/// <summary>
		/// Records are 8 bytes each, in the same layout as the merge result's list.
		/// </summary>
		private int CountOf_deletedHeros; public List<deletedHerosTuple> deletedHerosTupleList = new List<deletedHerosTuple>(); // (long:deletedHeroUniqueId)
		public SC_HERO_EVOLVE(byte[] packetBuffer, int beginPos = 0) {
			int readIndex = beginPos; Int16 packetSize = BitConverter.ToInt16(packetBuffer, readIndex); readIndex = readIndex + 2; long packetCode = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8; pac.xorblockread(ref packetBuffer, packetCode); {
				if (packetBuffer != null) {
					// Example: two deleted ids give a body of 1 + 8 + 4 + 16 = 29 bytes.
					evolveSuccess = BitConverter.ToBoolean(packetBuffer, readIndex); readIndex = readIndex + 1; heroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8; CountOf_deletedHeros = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4; for (int i = 0; i < CountOf_deletedHeros; i++) {
						var tuple = deletedHerosTuple.GetTuple(packetBuffer, ref readIndex); if (tuple == null) break; deletedHerosTupleList.AddListVal(tuple);
					}
				}
			} mReadSuccess = true;
		}
		/// <summary>
		/// This type is separate from SC_HERO_MERGE.deletedHerosTuple even though its layout is
		/// identical, so the two are not interchangeable.
		/// </summary>
		public class deletedHerosTuple {
			public long deletedHeroUniqueId;
			public deletedHerosTuple() { }
			/// <summary>
			/// Reads one 8-byte id and advances readIndex by 8.
			/// </summary>
			public static deletedHerosTuple GetTuple(byte[] packetBuffer, ref int readIndex) {
				var tuple = new deletedHerosTuple();
				tuple.deletedHeroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8;
				return tuple;
			}
		}
	}

	/// <summary>
	/// Holds the hero to enchant and the hero to remove, as two 8-byte ids at beginPos + 10 and
	/// beginPos + 18.
	/// </summary>
	public class CS_HERO_ENCHANT {
		public bool mReadSuccess; public long enchantHeroUniqueId; public long deleteHeroUniqueId;
		public CS_HERO_ENCHANT(byte[] packetBuffer, int beginPos = 0) {
			int readIndex = beginPos; Int16 packetSize = BitConverter.ToInt16(packetBuffer, readIndex); readIndex = readIndex + 2; long packetCode = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8; pac.xorblockread(ref packetBuffer, packetCode); {
				if (packetBuffer != null) {
					// The read order defines which id is which, so swapping these two statements
					// would swap the roles of the two heroes.
					enchantHeroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8; deleteHeroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8;
				}
			} mReadSuccess = true;
		}
	}
	/// <summary>
	/// Result of an enchant: a flag, the hero id, the new enchant number and point, and the removed
	/// heroes.
	/// </summary>
	public class SC_HERO_ENCHANT {
		public bool mReadSuccess;
		/// <summary>
		/// The fixed part is 1 + 8 + 4 + 4 = 17 bytes, which puts the list count at beginPos + 27.
		/// </summary>
		public bool enchantSuccess; public long heroUniqueId; public int heroEnchantNo; public int heroEnchantPoint;
		/// <summary>
		/// Records are 8 bytes each.
		/// </summary>
		private int CountOf_deletedHeros; public List<deletedHerosTuple> deletedHerosTupleList = new List<deletedHerosTuple>(); // (long:deletedHeroUniqueId)
		public SC_HERO_ENCHANT(byte[] packetBuffer, int beginPos = 0) {
			int readIndex = beginPos; Int16 packetSize = BitConverter.ToInt16(packetBuffer, readIndex); readIndex = readIndex + 2; long packetCode = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8; pac.xorblockread(ref packetBuffer, packetCode); {
				if (packetBuffer != null) {
					// Example: one deleted hero gives a body of 17 + 4 + 8 = 29 bytes.
					enchantSuccess = BitConverter.ToBoolean(packetBuffer, readIndex); readIndex = readIndex + 1; heroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8; heroEnchantNo = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4; heroEnchantPoint = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4; CountOf_deletedHeros = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4; for (int i = 0; i < CountOf_deletedHeros; i++) {
						var tuple = deletedHerosTuple.GetTuple(packetBuffer, ref readIndex); if (tuple == null) break; deletedHerosTupleList.AddListVal(tuple);
					}
				}
			} mReadSuccess = true;
		}
		/// <summary>
		/// This nested type is independent of the merge and evolve versions despite having the same
		/// name and layout.
		/// </summary>
		public class deletedHerosTuple {
			public long deletedHeroUniqueId;
			public deletedHerosTuple() { }
			/// <summary>
			/// Reads one 8-byte id and advances readIndex by 8.
			/// </summary>
			public static deletedHerosTuple GetTuple(byte[] packetBuffer, ref int readIndex) {
				var tuple = new deletedHerosTuple();
				tuple.deletedHeroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8;
				return tuple;
			}
		}
	}

	/// <summary>
	/// The body is one 4-byte id at beginPos + 10.
	/// </summary>
	public class CS_MAKING_HERO {
		public bool mReadSuccess; public int makingHeroId;
		public CS_MAKING_HERO(byte[] packetBuffer, int beginPos = 0) {
			int readIndex = beginPos; Int16 packetSize = BitConverter.ToInt16(packetBuffer, readIndex); readIndex = readIndex + 2; long packetCode = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8; pac.xorblockread(ref packetBuffer, packetCode); {
				if (packetBuffer != null) {
					makingHeroId = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4;
				}
			} mReadSuccess = true;
		}
	}
	/// <summary>
	/// Result of hero crafting: a success flag and an 8-byte id.
	/// </summary>
	public class SC_MAKING_HERO {
		public bool mReadSuccess;
		/// <summary>
		/// The flag is read at beginPos + 10 and the id at beginPos + 11. There is no padding
		/// between them.
		/// </summary>
		public bool makingSuccess; public long makedHeroDdId;
		public SC_MAKING_HERO(byte[] packetBuffer, int beginPos = 0) {
			int readIndex = beginPos; Int16 packetSize = BitConverter.ToInt16(packetBuffer, readIndex); readIndex = readIndex + 2; long packetCode = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8; pac.xorblockread(ref packetBuffer, packetCode); {
				if (packetBuffer != null) {
					// The body is 9 bytes in total.
					makingSuccess = BitConverter.ToBoolean(packetBuffer, readIndex); readIndex = readIndex + 1; makedHeroDdId = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8;
				}
			} mReadSuccess = true;
		}
	}

	/// <summary>
	/// The body is one 4-byte id at beginPos + 10.
	/// </summary>
	public class CS_MAKING_EQUIP_ITEM {
		public bool mReadSuccess; public int makingEquipItemId;
		public CS_MAKING_EQUIP_ITEM(byte[] packetBuffer, int beginPos = 0) {
			int readIndex = beginPos; Int16 packetSize = BitConverter.ToInt16(packetBuffer, readIndex); readIndex = readIndex + 2; long packetCode = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8; pac.xorblockread(ref packetBuffer, packetCode); {
				if (packetBuffer != null) {
					makingEquipItemId = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4;
				}
			} mReadSuccess = true;
		}
	}
	/// <summary>
	/// Result of item crafting, with the same 9-byte layout as SC_MAKING_HERO.
	/// </summary>
	public class SC_MAKING_EQUIP_ITEM {
		public bool mReadSuccess;
		/// <summary>
		/// The flag is read at beginPos + 10 and the id at beginPos + 11.
		/// </summary>
		public bool makingSuccess; public long makedItemDdId;
		public SC_MAKING_EQUIP_ITEM(byte[] packetBuffer, int beginPos = 0) {
			int readIndex = beginPos; Int16 packetSize = BitConverter.ToInt16(packetBuffer, readIndex); readIndex = readIndex + 2; long packetCode = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8; pac.xorblockread(ref packetBuffer, packetCode); {
				if (packetBuffer != null) {
					// Reads the 1-byte flag followed by the 8-byte id.
					makingSuccess = BitConverter.ToBoolean(packetBuffer, readIndex); readIndex = readIndex + 1; makedItemDdId = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8;
				}
			} mReadSuccess = true;
		}
	}

	/// <summary>
	/// Carries an 8-byte hero id followed by a 4-byte template id, for a 12-byte body.
	/// </summary>
	public class CS_HERO_ADD_EXP_POINT {
		public bool mReadSuccess; public long heroUniqueId; public int stackItemTemplateId;
		public CS_HERO_ADD_EXP_POINT(byte[] packetBuffer, int beginPos = 0) {
			int readIndex = beginPos; Int16 packetSize = BitConverter.ToInt16(packetBuffer, readIndex); readIndex = readIndex + 2; long packetCode = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8; pac.xorblockread(ref packetBuffer, packetCode); {
				if (packetBuffer != null) {
					// The hero id is read at beginPos + 10 and the template id at beginPos + 18.
					heroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8; stackItemTemplateId = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4;
				}
			} mReadSuccess = true;
		}
	}

	/// <summary>
	/// Requests moving a hero to a position within a deck.
	/// </summary>
	public class CS_USERHERO_CHANGEPOS {
		/// <summary>
		/// currentDeck is cast from a 4-byte int, and any int value is accepted.
		/// </summary>
		public bool mReadSuccess; public long heroUniqueId; public MYDECK_TAB currentDeck; public int newHeroPos;
		public CS_USERHERO_CHANGEPOS(byte[] packetBuffer, int beginPos = 0) {
			int readIndex = beginPos; Int16 packetSize = BitConverter.ToInt16(packetBuffer, readIndex); readIndex = readIndex + 2; long packetCode = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8; pac.xorblockread(ref packetBuffer, packetCode); {
				if (packetBuffer != null) {
					// The layout is 8 + 4 + 4 bytes, at offsets +10, +18 and +22.
					heroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8; currentDeck = (MYDECK_TAB)BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4; newHeroPos = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4;
				}
			} mReadSuccess = true;
		}
	}
	/// <summary>
	/// Response to a position change. It echoes the request fields after a 1-byte success flag.
	/// </summary>
	public class SC_USERHERO_CHANGED {
		public bool mReadSuccess;
		/// <summary>
		/// Compared with the request, the leading flag shifts each field by one byte: id at +11,
		/// deck at +19, position at +23.
		/// </summary>
		public bool changeSuccess; public long heroUniqueId; public MYDECK_TAB currentDeck; public int newHeroPos;
		public SC_USERHERO_CHANGED(byte[] packetBuffer, int beginPos = 0) {
			int readIndex = beginPos; Int16 packetSize = BitConverter.ToInt16(packetBuffer, readIndex); readIndex = readIndex + 2; long packetCode = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8; pac.xorblockread(ref packetBuffer, packetCode); {
				if (packetBuffer != null) {
					// The body is 1 + 8 + 4 + 4 = 17 bytes.
					changeSuccess = BitConverter.ToBoolean(packetBuffer, readIndex); readIndex = readIndex + 1; heroUniqueId = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8; currentDeck = (MYDECK_TAB)BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4; newHeroPos = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4;
				}
			} mReadSuccess = true;
		}
	}

	public partial class SC_CASTSKILL_ACTIVATEEFFECT {
		/// <summary>
		/// Decodes a skill activation: caster position, skill, area and item flags, then three
		/// effect lists.
		/// </summary>
		public bool mReadSuccess;
		public int heroPos;
		public int concreteSkillTemplateId;
		/// <summary>
		/// Two 1-byte booleans sit among 4-byte ints here, so offsets within this fixed part are
		/// not 4-aligned.
		/// </summary>
		public bool isWideArea; public int ultimateItemId; public bool hasRegisteredSkill;
		/// <summary>
		/// Each record takes 46 bytes: ten 4-byte ints, one 4-byte enum and six 1-byte booleans.
		/// </summary>
		private int CountOf_skillEffect; public List<skillEffectTuple> skillEffectTupleList = new List<skillEffectTuple>();	// (int:invokeSkillTemplateId), (bool:isActiveSkill), (int:skillEffectType), (int:skillEffectId), (int:caster), (int:target), (int:skillEffectArg1), (int:skillEffectArg2), (int:skillEffectArg3), (int:skillEffectArg4), (E_ABNORMAL_ON:addDelRoundIcon), (bool:isCritical), (bool:isEvade), (bool:isImmune), (bool:isMain), (bool:isDOT)
		/// <summary>
		/// Each record takes 16 bytes: four 4-byte ints.
		/// </summary>
		private int CountOf_addRoundSkillEffect; public List<addRoundSkillEffectTuple> addRoundSkillEffectTupleList = new List<addRoundSkillEffectTuple>();	// (int:caster), (int:target), (int:skillTemplateId), (int:skillEffectId)
		private int CountOf_delRoundSkillEffect; public List<delRoundSkillEffectTuple> delRoundSkillEffectTupleList = new List<delRoundSkillEffectTuple>();	// (int:caster), (int:target), (int:skillTemplateId), (int:skillEffectId)
		/// <summary>
		/// The fixed part is 4 + 4 + 1 + 4 + 1 = 14 bytes, so the first list count is at beginPos +
		/// 24 and its records start at beginPos + 28. The three lists must be read in this order,
		/// because each list's count follows directly after the previous list's records.
		/// </summary>
		public SC_CASTSKILL_ACTIVATEEFFECT(byte[] packetBuffer, int beginPos = 0) {
			int readIndex = beginPos; Int16 packetSize = BitConverter.ToInt16(packetBuffer, readIndex); readIndex = readIndex + 2; long packetCode = BitConverter.ToInt64(packetBuffer, readIndex); readIndex = readIndex + 8; pac.xorblockread(ref packetBuffer, packetCode); {
				if (packetBuffer != null) {
					// Example: two skill effects occupy 2 × 46 = 92 bytes, so the count for the
					// added-round list is at beginPos + 120.
					heroPos = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4; concreteSkillTemplateId = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4; isWideArea = BitConverter.ToBoolean(packetBuffer, readIndex); readIndex = readIndex + 1; ultimateItemId = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4; hasRegisteredSkill = BitConverter.ToBoolean(packetBuffer, readIndex); readIndex = readIndex + 1; CountOf_skillEffect = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4; for (int i = 0; i < CountOf_skillEffect; i++) {
						var tuple = skillEffectTuple.GetTuple(packetBuffer, ref readIndex); if (tuple == null) break; skillEffectTupleList.AddListVal(tuple);
					}
					// This count is located only after the skill effect records have advanced
					// readIndex past them.
					CountOf_addRoundSkillEffect = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4; for (int i = 0; i < CountOf_addRoundSkillEffect; i++) {
						var tuple = addRoundSkillEffectTuple.GetTuple(packetBuffer, ref readIndex); if (tuple == null) break; addRoundSkillEffectTupleList.AddListVal(tuple);
					}
					// The removed-round list comes last, and its records are parsed by
					// delRoundSkillEffectTuple.GetTuple.
					CountOf_delRoundSkillEffect = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4; for (int i = 0; i < CountOf_delRoundSkillEffect; i++) {
						var tuple = delRoundSkillEffectTuple.GetTuple(packetBuffer, ref readIndex); if (tuple == null) break; delRoundSkillEffectTupleList.AddListVal(tuple);
					}
				}
			} mReadSuccess = true;
		}
		/// <summary>
		/// The booleans are spread through the record rather than grouped: isActiveSkill sits
		/// second, and the other five come at the end.
		/// </summary>
		public class skillEffectTuple {
			public int invokeSkillTemplateId;
			public bool isActiveSkill;
			public int skillEffectType;
			public int skillEffectId;
			public int caster;
			public int target;
			public int skillEffectArg1;
			public int skillEffectArg2;
			public int skillEffectArg3;
			public int skillEffectArg4;
			/// <summary>
			/// Decoded from a 4-byte int cast to E_ABNORMAL_ON, so values outside the enum are kept
			/// as they are.
			/// </summary>
			public E_ABNORMAL_ON addDelRoundIcon;
			public bool isCritical; public bool isEvade; public bool isImmune; public bool isMain; public bool isDOT;
			public skillEffectTuple() { }
			/// <summary>
			/// Reads 46 bytes in declaration order and advances readIndex by that amount. The
			/// single byte for isActiveSkill puts the following ints at odd offsets relative to the
			/// record start.
			/// </summary>
			public static skillEffectTuple GetTuple(byte[] packetBuffer, ref int readIndex) {
				var tuple = new skillEffectTuple();
				tuple.invokeSkillTemplateId = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4;
				tuple.isActiveSkill = BitConverter.ToBoolean(packetBuffer, readIndex); readIndex = readIndex + 1;
				tuple.skillEffectType = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4;
				tuple.skillEffectId = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4;
				tuple.caster = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4;
				tuple.target = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4;
				tuple.skillEffectArg1 = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4;
				tuple.skillEffectArg2 = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4;
				tuple.skillEffectArg3 = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4;
				tuple.skillEffectArg4 = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4;
				// The enum is sent as a full 4-byte int, not a single byte.
				tuple.addDelRoundIcon = (E_ABNORMAL_ON)BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4;
				// These five trailing flags each take one byte, which makes up the last 5 of the
				// record's 46 bytes.
				tuple.isCritical = BitConverter.ToBoolean(packetBuffer, readIndex); readIndex = readIndex + 1;
				tuple.isEvade = BitConverter.ToBoolean(packetBuffer, readIndex); readIndex = readIndex + 1;
				tuple.isImmune = BitConverter.ToBoolean(packetBuffer, readIndex); readIndex = readIndex + 1;
				tuple.isMain = BitConverter.ToBoolean(packetBuffer, readIndex); readIndex = readIndex + 1;
				tuple.isDOT = BitConverter.ToBoolean(packetBuffer, readIndex); readIndex = readIndex + 1;
				return tuple;
			}
		}
		/// <summary>
		/// A record in the added-round list, four ints in declaration order.
		/// </summary>
		public class addRoundSkillEffectTuple {
			public int caster;
			public int target;
			public int skillTemplateId;
			public int skillEffectId;
			public addRoundSkillEffectTuple() { }
			/// <summary>
			/// Advances readIndex by 16.
			/// </summary>
			public static addRoundSkillEffectTuple GetTuple(byte[] packetBuffer, ref int readIndex) {
				var tuple = new addRoundSkillEffectTuple();
				tuple.caster = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4;
				tuple.target = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4;
				tuple.skillTemplateId = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4;
				tuple.skillEffectId = BitConverter.ToInt32(packetBuffer, readIndex); readIndex = readIndex + 4;
				return tuple;
			}
		}
		public partial class delRoundSkillEffectTuple {
			/// <summary>
			/// These fields mirror addRoundSkillEffectTuple's fields one for one.
			/// </summary>
			public int caster;
			public int target;
			public int skillTemplateId;
			public int skillEffectId;
			public delRoundSkillEffectTuple() { }
		}
	}
}
