/*
 * Decodes incoming purchase, chat-channel, achievement, tutorial, congratulation and battle-status
 * packets. Each nested class is built straight from a byte buffer, and its constructor keeps a
 * running offset while it parses. It steps over a two-byte header field and reads an Int64 key. It
 * then passes the buffer by ref with that key to pac.xorblockread, and reads its fields in a fixed
 * order only if the buffer reference is still non-null. Strings are an Int16 length prefix
 * followed by that many UTF-8 bytes. Repeated records are an Int32 count followed by nested
 * tuples, each read by a static GetTuple that advances the same ref offset.
 */
using UnityEngine;
using System.Text;
using System;
using System.Collections.Generic;
using SA.common.Datas.BattleDefine;

public partial class ReadPacket
{
    public partial class CS_REQUEST_PURCHASE_TOKEN_URL
    {
		/// <summary>
		/// Each string keeps string.Empty when its length prefix is zero or negative, so callers
		/// see an empty string rather than null.
		/// </summary>
		public string uniquePayload									= string.Empty;
		public string purchaseItemKey								= string.Empty;
		public string channelUid									= string.Empty;
		public string sessionId										= string.Empty;
		public string pf											= string.Empty;
		public string pfKey											= string.Empty;
		public string payToken										= string.Empty;
		public string itemName										= string.Empty;

		/// <summary>
		/// Parses in wire order, which differs from declaration order: seven length-prefixed
		/// strings, then shopId, then itemName, then price and amount. beginPos lets the packet
		/// start partway into a larger buffer. A buffer too short for any read makes BitConverter
		/// or Encoding throw, so the constructor exits before mReadSuccess is assigned.
		/// </summary>
		public CS_REQUEST_PURCHASE_TOKEN_URL( byte[] packetBuffer, int beginPos = 0 )
		{
		    // Running read position that every field read below advances by the exact byte width
		    // consumed.
		    int nextIndex = beginPos;
		    // The value at beginPos is not kept; only the offset moves past its two bytes.
		    BitConverter.ToInt16( packetBuffer, nextIndex );
		    nextIndex += sizeof(Int16);

			// The key sits right after the two-byte field, so with beginPos 0 it occupies bytes 2
			// to 9 and the payload starts at offset 10.
			long xorKey = BitConverter.ToInt64( packetBuffer, nextIndex );
			nextIndex += sizeof(Int64);
			// The buffer is passed by ref together with the key. The reads below index the same
			// array from nextIndex, which already points past the ten header bytes.
			pac.xorblockread( ref packetBuffer, xorKey);
			// Field parsing runs only when the buffer reference is non-null after the call above.
			if ( packetBuffer  != null )
			{
				// The prefix is read as Int16, so a string can carry at most 32767 bytes. A prefix
				// of 0x8000 or higher reads as negative and the string is skipped. Example with
				// beginPos 0: the prefix is read at offset 10, nextIndex becomes 12, a length of 5
				// decodes bytes 12 to 16, and nextIndex ends at 17.
				int lengthOf_uniquePayload			= BitConverter.ToInt16( packetBuffer, nextIndex );
				nextIndex += sizeof(Int16);
				// With a zero or negative length, only the two prefix bytes are consumed, so the
				// next field starts immediately after the prefix.
				if ( lengthOf_uniquePayload > 0 )
				{
					uniquePayload					= Encoding.UTF8.GetString( packetBuffer, nextIndex, lengthOf_uniquePayload );
					nextIndex						+= lengthOf_uniquePayload;
				}
				
				int lengthOf_purchaseItemKey			= BitConverter.ToInt16( packetBuffer, nextIndex );
				nextIndex += sizeof(Int16);
				if ( lengthOf_purchaseItemKey > 0 )
				{
					purchaseItemKey					= Encoding.UTF8.GetString( packetBuffer, nextIndex, lengthOf_purchaseItemKey );
					nextIndex						+= lengthOf_purchaseItemKey;
				}
				
				int lengthOf_channelUid			= BitConverter.ToInt16( packetBuffer, nextIndex );
				nextIndex += sizeof(Int16);
				if ( lengthOf_channelUid > 0 )
				{
					channelUid					= Encoding.UTF8.GetString( packetBuffer, nextIndex, lengthOf_channelUid );
					nextIndex						+= lengthOf_channelUid;
				}
				
				int lengthOf_sessionId			= BitConverter.ToInt16( packetBuffer, nextIndex );
				nextIndex += sizeof(Int16);
				if ( lengthOf_sessionId > 0 )
				{
					sessionId					= Encoding.UTF8.GetString( packetBuffer, nextIndex, lengthOf_sessionId );
					nextIndex						+= lengthOf_sessionId;
				}
				
				int lengthOf_pf			= BitConverter.ToInt16( packetBuffer, nextIndex );
				nextIndex += sizeof(Int16);
				if ( lengthOf_pf > 0 )
				{
					pf					= Encoding.UTF8.GetString( packetBuffer, nextIndex, lengthOf_pf );
					nextIndex						+= lengthOf_pf;
				}
				
				int lengthOf_pfKey			= BitConverter.ToInt16( packetBuffer, nextIndex );
				nextIndex += sizeof(Int16);
				if ( lengthOf_pfKey > 0 )
				{
					pfKey					= Encoding.UTF8.GetString( packetBuffer, nextIndex, lengthOf_pfKey );
					nextIndex						+= lengthOf_pfKey;
				}
				
				int lengthOf_payToken			= BitConverter.ToInt16( packetBuffer, nextIndex );
				nextIndex += sizeof(Int16);
				if ( lengthOf_payToken > 0 )
				{
					payToken					= Encoding.UTF8.GetString( packetBuffer, nextIndex, lengthOf_payToken );
					nextIndex						+= lengthOf_payToken;
				}
				
				// shopId is a fixed four-byte integer placed between payToken and itemName. Moving
				// this read would shift the offset of every later field.
				shopId								= BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
				int lengthOf_itemName			= BitConverter.ToInt16( packetBuffer, nextIndex );
				nextIndex += sizeof(Int16);
				if ( lengthOf_itemName > 0 )
				{
					itemName					= Encoding.UTF8.GetString( packetBuffer, nextIndex, lengthOf_itemName );
					nextIndex						+= lengthOf_itemName;
				}
				
				// price and amount follow itemName as two consecutive four-byte integers, so they
				// occupy the last eight bytes this constructor consumes.
				price								= BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
				amount								= BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
			}

		// This flag is set after the parse block, so it is also true when the buffer came back
		// null and no field was read.
		mReadSuccess = true;
		}
	}
    /// <summary>
    /// Purchase token reply whose field order starts with the integer shopId, unlike the request,
    /// which leads with strings.
    /// </summary>
    public class SC_RESPONSE_PURCHASE_TOKEN_URL
    {
        public bool mReadSuccess;

		/// <summary>
		/// Read first, at offset beginPos + 10, before any string.
		/// </summary>
		public int shopId;
		public string purchaseItemKey								= string.Empty;
		public string uniquePayload									= string.Empty;
		public string tokenUrl										= string.Empty;
		public string token										= string.Empty;

		/// <summary>
		/// Reads shopId, then purchaseItemKey, uniquePayload, tokenUrl and token. The two keys
		/// appear in the opposite order from the request, so a new field must be placed at the
		/// position the sender writes it.
		/// </summary>
		public SC_RESPONSE_PURCHASE_TOKEN_URL( byte[] packetBuffer, int beginPos = 0 )
		{
		    int nextIndex = beginPos;
		    BitConverter.ToInt16( packetBuffer, nextIndex );
		    nextIndex += sizeof(Int16);

			long xorKey = BitConverter.ToInt64( packetBuffer, nextIndex );
			nextIndex += sizeof(Int64);
			pac.xorblockread( ref packetBuffer, xorKey);
			if ( packetBuffer  != null )
			{
				shopId								= BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
				int lengthOf_purchaseItemKey			= BitConverter.ToInt16( packetBuffer, nextIndex );
				nextIndex += sizeof(Int16);
				if ( lengthOf_purchaseItemKey > 0 )
				{
					purchaseItemKey					= Encoding.UTF8.GetString( packetBuffer, nextIndex, lengthOf_purchaseItemKey );
					nextIndex						+= lengthOf_purchaseItemKey;
				}
				
				int lengthOf_uniquePayload			= BitConverter.ToInt16( packetBuffer, nextIndex );
				nextIndex += sizeof(Int16);
				if ( lengthOf_uniquePayload > 0 )
				{
					uniquePayload					= Encoding.UTF8.GetString( packetBuffer, nextIndex, lengthOf_uniquePayload );
					nextIndex						+= lengthOf_uniquePayload;
				}
				
				int lengthOf_tokenUrl			= BitConverter.ToInt16( packetBuffer, nextIndex );
				nextIndex += sizeof(Int16);
				if ( lengthOf_tokenUrl > 0 )
				{
					tokenUrl					= Encoding.UTF8.GetString( packetBuffer, nextIndex, lengthOf_tokenUrl );
					nextIndex						+= lengthOf_tokenUrl;
				}
				
				int lengthOf_token			= BitConverter.ToInt16( packetBuffer, nextIndex );
				nextIndex += sizeof(Int16);
				if ( lengthOf_token > 0 )
				{
					token					= Encoding.UTF8.GetString( packetBuffer, nextIndex, lengthOf_token );
					nextIndex						+= lengthOf_token;
				}
				
			}

		mReadSuccess = true;
		}
	}
    /// <summary>
    /// Receipt verification request: five strings followed by two enum values stored as four-byte
    /// integers.
    /// </summary>
    public class CS_REQUEST_PURCHASE_VERIFY_RECEIPT
    {
        public bool mReadSuccess;

		/// <summary>
		/// device and market are declared first but read last, after iOSReceipt, so the declaration
		/// order does not mirror the byte layout.
		/// </summary>
		public DEVICE_OS device;
		public E_APP_MARKET_TYPE market;
		public string uniquePayload									= string.Empty;
		public string purchaseItemKey								= string.Empty;
		public string purchaseData									= string.Empty;
		public string signature									= string.Empty;
		public string iOSReceipt									= string.Empty;

		public CS_REQUEST_PURCHASE_VERIFY_RECEIPT( byte[] packetBuffer, int beginPos = 0 )
		{
		    int nextIndex = beginPos;
		    BitConverter.ToInt16( packetBuffer, nextIndex );
		    nextIndex += sizeof(Int16);

			long xorKey = BitConverter.ToInt64( packetBuffer, nextIndex );
			nextIndex += sizeof(Int64);
			pac.xorblockread( ref packetBuffer, xorKey);
			if ( packetBuffer  != null )
			{
				int lengthOf_uniquePayload			= BitConverter.ToInt16( packetBuffer, nextIndex );
				nextIndex += sizeof(Int16);
				if ( lengthOf_uniquePayload > 0 )
				{
					uniquePayload					= Encoding.UTF8.GetString( packetBuffer, nextIndex, lengthOf_uniquePayload );
					nextIndex						+= lengthOf_uniquePayload;
				}
				
				int lengthOf_purchaseItemKey			= BitConverter.ToInt16( packetBuffer, nextIndex );
				nextIndex += sizeof(Int16);
				if ( lengthOf_purchaseItemKey > 0 )
				{
					purchaseItemKey					= Encoding.UTF8.GetString( packetBuffer, nextIndex, lengthOf_purchaseItemKey );
					nextIndex						+= lengthOf_purchaseItemKey;
				}
				
				int lengthOf_purchaseData			= BitConverter.ToInt16( packetBuffer, nextIndex );
				nextIndex += sizeof(Int16);
				if ( lengthOf_purchaseData > 0 )
				{
					purchaseData					= Encoding.UTF8.GetString( packetBuffer, nextIndex, lengthOf_purchaseData );
					nextIndex						+= lengthOf_purchaseData;
				}
				
				int lengthOf_signature			= BitConverter.ToInt16( packetBuffer, nextIndex );
				nextIndex += sizeof(Int16);
				if ( lengthOf_signature > 0 )
				{
					signature					= Encoding.UTF8.GetString( packetBuffer, nextIndex, lengthOf_signature );
					nextIndex						+= lengthOf_signature;
				}
				
				int lengthOf_iOSReceipt			= BitConverter.ToInt16( packetBuffer, nextIndex );
				nextIndex += sizeof(Int16);
				if ( lengthOf_iOSReceipt > 0 )
				{
					iOSReceipt					= Encoding.UTF8.GetString( packetBuffer, nextIndex, lengthOf_iOSReceipt );
					nextIndex						+= lengthOf_iOSReceipt;
				}
				
				// Casting an Int32 to an enum keeps any integer, including one with no named
				// member, so consumers may need to check the value.
				device							=(DEVICE_OS)BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
				market							=(E_APP_MARKET_TYPE)BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
			}

		mReadSuccess = true;
		}
	}
    /// <summary>
    /// Receipt verification result: the two identifying strings followed by a single boolean byte.
    /// </summary>
    public class SC_REQUEST_PURCHASE_VERIFY_RECEIPT
    {
        public bool mReadSuccess;

		public string uniquePayload									= string.Empty;
		public string purchaseItemKey								= string.Empty;
		public bool isVerifyReceipt;

		public SC_REQUEST_PURCHASE_VERIFY_RECEIPT( byte[] packetBuffer, int beginPos = 0 )
		{
		    int nextIndex = beginPos;
		    BitConverter.ToInt16( packetBuffer, nextIndex );
		    nextIndex += sizeof(Int16);

			long xorKey = BitConverter.ToInt64( packetBuffer, nextIndex );
			nextIndex += sizeof(Int64);
			pac.xorblockread( ref packetBuffer, xorKey);
			if ( packetBuffer  != null )
			{
				int lengthOf_uniquePayload			= BitConverter.ToInt16( packetBuffer, nextIndex );
				nextIndex += sizeof(Int16);
				if ( lengthOf_uniquePayload > 0 )
				{
					uniquePayload					= Encoding.UTF8.GetString( packetBuffer, nextIndex, lengthOf_uniquePayload );
					nextIndex						+= lengthOf_uniquePayload;
				}
				
				int lengthOf_purchaseItemKey			= BitConverter.ToInt16( packetBuffer, nextIndex );
				nextIndex += sizeof(Int16);
				if ( lengthOf_purchaseItemKey > 0 )
				{
					purchaseItemKey					= Encoding.UTF8.GetString( packetBuffer, nextIndex, lengthOf_purchaseItemKey );
					nextIndex						+= lengthOf_purchaseItemKey;
				}
				
				// BitConverter.ToBoolean reads one byte and yields true for any nonzero value, so
				// the offset advances by exactly one byte.
				isVerifyReceipt						=BitConverter.ToBoolean( packetBuffer, nextIndex );
				nextIndex += sizeof(Byte);
				
			}

		mReadSuccess = true;
		}
	}
    /// <summary>
    /// Same layout as the consume-end reply: uniquePayload followed by purchaseItemKey.
    /// </summary>
    public class CS_PURCHASE_ITEM_CONSUME_END
    {
        public bool mReadSuccess;

		public string uniquePayload									= string.Empty;
		public string purchaseItemKey								= string.Empty;

		public CS_PURCHASE_ITEM_CONSUME_END( byte[] packetBuffer, int beginPos = 0 )
		{
		    int nextIndex = beginPos;
		    BitConverter.ToInt16( packetBuffer, nextIndex );
		    nextIndex += sizeof(Int16);

			long xorKey = BitConverter.ToInt64( packetBuffer, nextIndex );
			nextIndex += sizeof(Int64);
			pac.xorblockread( ref packetBuffer, xorKey);
			if ( packetBuffer  != null )
			{
				int lengthOf_uniquePayload			= BitConverter.ToInt16( packetBuffer, nextIndex );
				nextIndex += sizeof(Int16);
				if ( lengthOf_uniquePayload > 0 )
				{
					uniquePayload					= Encoding.UTF8.GetString( packetBuffer, nextIndex, lengthOf_uniquePayload );
					nextIndex						+= lengthOf_uniquePayload;
				}
				
				int lengthOf_purchaseItemKey			= BitConverter.ToInt16( packetBuffer, nextIndex );
				nextIndex += sizeof(Int16);
				if ( lengthOf_purchaseItemKey > 0 )
				{
					purchaseItemKey					= Encoding.UTF8.GetString( packetBuffer, nextIndex, lengthOf_purchaseItemKey );
					nextIndex						+= lengthOf_purchaseItemKey;
				}
				
			}

		mReadSuccess = true;
		}
	}
    public class SC_PURCHASE_ITEM_CONSUME_END
    {
        public bool mReadSuccess;

		public string uniquePayload									= string.Empty;
		public string purchaseItemKey								= string.Empty;

		public SC_PURCHASE_ITEM_CONSUME_END( byte[] packetBuffer, int beginPos = 0 )
		{
		    int nextIndex = beginPos;
		    BitConverter.ToInt16( packetBuffer, nextIndex );
		    nextIndex += sizeof(Int16);

			long xorKey = BitConverter.ToInt64( packetBuffer, nextIndex );
			nextIndex += sizeof(Int64);
			pac.xorblockread( ref packetBuffer, xorKey);
			if ( packetBuffer  != null )
			{
				int lengthOf_uniquePayload			= BitConverter.ToInt16( packetBuffer, nextIndex );
				nextIndex += sizeof(Int16);
				if ( lengthOf_uniquePayload > 0 )
				{
					uniquePayload					= Encoding.UTF8.GetString( packetBuffer, nextIndex, lengthOf_uniquePayload );
					nextIndex						+= lengthOf_uniquePayload;
				}
				
				int lengthOf_purchaseItemKey			= BitConverter.ToInt16( packetBuffer, nextIndex );
				nextIndex += sizeof(Int16);
				if ( lengthOf_purchaseItemKey > 0 )
				{
					purchaseItemKey					= Encoding.UTF8.GetString( packetBuffer, nextIndex, lengthOf_purchaseItemKey );
					nextIndex						+= lengthOf_purchaseItemKey;
				}
				
			}

		mReadSuccess = true;
		}
	}
    /// <summary>
    /// Carries a single length-prefixed string, so the payload is two prefix bytes plus at most
    /// 32767 string bytes.
    /// </summary>
    public class SC_RSA
    {
        public bool mReadSuccess;

		public string rsa											= string.Empty;

		public SC_RSA( byte[] packetBuffer, int beginPos = 0 )
		{
		    int nextIndex = beginPos;
		    BitConverter.ToInt16( packetBuffer, nextIndex );
		    nextIndex += sizeof(Int16);

			long xorKey = BitConverter.ToInt64( packetBuffer, nextIndex );
			nextIndex += sizeof(Int64);
			pac.xorblockread( ref packetBuffer, xorKey);
			if ( packetBuffer  != null )
			{
				int lengthOf_rsa			= BitConverter.ToInt16( packetBuffer, nextIndex );
				nextIndex += sizeof(Int16);
				if ( lengthOf_rsa > 0 )
				{
					rsa					= Encoding.UTF8.GetString( packetBuffer, nextIndex, lengthOf_rsa );
					nextIndex						+= lengthOf_rsa;
				}
				
			}

		mReadSuccess = true;
		}
	}
    /// <summary>
    /// Carries a single four-byte message identifier read right after the header.
    /// </summary>
    public class SC_SYSTEMMESSAGE
    {
        public bool mReadSuccess;

		public int systemMessageId;

		public SC_SYSTEMMESSAGE( byte[] packetBuffer, int beginPos = 0 )
		{
		    int nextIndex = beginPos;
		    BitConverter.ToInt16( packetBuffer, nextIndex );
		    nextIndex += sizeof(Int16);

			long xorKey = BitConverter.ToInt64( packetBuffer, nextIndex );
			nextIndex += sizeof(Int64);
			pac.xorblockread( ref packetBuffer, xorKey);
			if ( packetBuffer  != null )
			{
				systemMessageId					= BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
			}

		mReadSuccess = true;
		}
	}
    /// <summary>
    /// No payload fields: after the header and the key-based call, the parse block is empty and
    /// only the flag is set.
    /// </summary>
    public class CS_GET_CHATTING_CHANNELLIST
    {
        public bool mReadSuccess;


		public CS_GET_CHATTING_CHANNELLIST( byte[] packetBuffer, int beginPos = 0 )
		{
		    int nextIndex = beginPos;
		    BitConverter.ToInt16( packetBuffer, nextIndex );
		    nextIndex += sizeof(Int16);

			long xorKey = BitConverter.ToInt64( packetBuffer, nextIndex );
			nextIndex += sizeof(Int64);
			pac.xorblockread( ref packetBuffer, xorKey);
			if ( packetBuffer  != null )
			{
			}

		mReadSuccess = true;
		}
	}
    /// <summary>
    /// Chat channel list: the current channel id, an Int32 record count, then that many
    /// channelListTuple records.
    /// </summary>
    public class SC_CHATTING_CHANNELLIST
    {
        public bool mReadSuccess;

		public int currentChannelId;

		/// <summary>
		/// Holds the count read from the wire. It is private because callers use
		/// channelListTupleList.Count, which can be smaller if the loop stops early.
		/// </summary>
		private int CountOf_channelList;
        public List<channelListTuple> channelListTupleList	= new List<channelListTuple>();

		public SC_CHATTING_CHANNELLIST( byte[] packetBuffer, int beginPos = 0 )
		{
		    int nextIndex = beginPos;
		    BitConverter.ToInt16( packetBuffer, nextIndex );
		    nextIndex += sizeof(Int16);

			long xorKey = BitConverter.ToInt64( packetBuffer, nextIndex );
			nextIndex += sizeof(Int64);
			pac.xorblockread( ref packetBuffer, xorKey);
			if ( packetBuffer  != null )
			{
				currentChannelId			=BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
				// A zero or negative count skips the loop, leaving channelListTupleList empty.
				CountOf_channelList			=BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
				// Each iteration hands nextIndex by ref to GetTuple, so records are read back to
				// back with no separator. Two records with names of 3 and 4 bytes consume (4+2+3)
				// + (4+2+4) = 19 bytes.
				for ( int ix=0; ix < CountOf_channelList; ++ix )
				{
					channelListTuple channelListTuple_temp	= channelListTuple.GetTuple( packetBuffer, ref nextIndex );
					// A null record ends the loop early; the GetTuple shown below returns a new
					// object on every call, so here the loop ends only when the count runs out or
					// a read throws.
					if ( channelListTuple_temp == null )
						break;

					channelListTupleList.AddListVal( channelListTuple_temp );
				}
				
			}

		mReadSuccess = true;
		}
        /// <summary>
        /// One channel record: a four-byte id followed by a length-prefixed UTF-8 display name.
        /// </summary>
        public class channelListTuple
        {
		public int channelId;
		public string dispName										= string.Empty;

		public channelListTuple()
		{
		}

		/// <summary>
		/// Reads from readIndex and leaves it just past the record, so the caller's offset stays
		/// correct for the next record or field.
		/// </summary>
		public static channelListTuple GetTuple( byte[] packetBuffer, ref int readIndex )
		{
			channelListTuple iTuple						= new channelListTuple();
			iTuple.channelId							= BitConverter.ToInt32( packetBuffer, readIndex );
			// The literal 4 equals sizeof(Int32) for the id just read.
			readIndex				= readIndex + 4;

			int lengthOf_dispName								= BitConverter.ToInt16( packetBuffer, readIndex );
			readIndex += sizeof(Int16);
			if ( lengthOf_dispName > 0 )
			{
			    iTuple.dispName					= Encoding.UTF8.GetString( packetBuffer, readIndex, lengthOf_dispName );
			    readIndex						+= lengthOf_dispName;
			}

			return iTuple;
		}
        }
	}
    /// <summary>
    /// Carries the requested channel id as one four-byte integer.
    /// </summary>
    public class CS_CHANGE_CHATTING_CHANNEL
    {
        public bool mReadSuccess;

		public int newChannelId;

		public CS_CHANGE_CHATTING_CHANNEL( byte[] packetBuffer, int beginPos = 0 )
		{
		    int nextIndex = beginPos;
		    BitConverter.ToInt16( packetBuffer, nextIndex );
		    nextIndex += sizeof(Int16);

			long xorKey = BitConverter.ToInt64( packetBuffer, nextIndex );
			nextIndex += sizeof(Int64);
			pac.xorblockread( ref packetBuffer, xorKey);
			if ( packetBuffer  != null )
			{
				newChannelId					= BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
			}

		mReadSuccess = true;
		}
	}
    /// <summary>
    /// Carries the channel id the client was moved to, as one four-byte integer.
    /// </summary>
    public class SC_CHANGED_CHATTING_CHANNEL
    {
        public bool mReadSuccess;

		public int changedChannelId;

		public SC_CHANGED_CHATTING_CHANNEL( byte[] packetBuffer, int beginPos = 0 )
		{
		    int nextIndex = beginPos;
		    BitConverter.ToInt16( packetBuffer, nextIndex );
		    nextIndex += sizeof(Int16);

			long xorKey = BitConverter.ToInt64( packetBuffer, nextIndex );
			nextIndex += sizeof(Int64);
			pac.xorblockread( ref packetBuffer, xorKey);
			if ( packetBuffer  != null )
			{
				changedChannelId					= BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
			}

		mReadSuccess = true;
		}
	}
    /// <summary>
    /// Two consecutive four-byte integers: the hero position, then the skill template id.
    /// </summary>
    public class SC_REGISTERED_SKILL
    {
        public bool mReadSuccess;

		public int heroPos;
		public int skillTemplateId;

		public SC_REGISTERED_SKILL( byte[] packetBuffer, int beginPos = 0 )
		{
		    int nextIndex = beginPos;
		    BitConverter.ToInt16( packetBuffer, nextIndex );
		    nextIndex += sizeof(Int16);

			long xorKey = BitConverter.ToInt64( packetBuffer, nextIndex );
			nextIndex += sizeof(Int64);
			pac.xorblockread( ref packetBuffer, xorKey);
			if ( packetBuffer  != null )
			{
				heroPos							= BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
				skillTemplateId					= BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
			}

		mReadSuccess = true;
		}
	}
    /// <summary>
    /// Achievement claim request: an Int32 count followed by four-byte achievement ids.
    /// </summary>
    public class CS_RECV_ATTAINED_ACHIEVEMENT
    {
        public bool mReadSuccess;


		private int CountOf_attain;
        public List<attainTuple> attainTupleList	= new List<attainTuple>();

		public CS_RECV_ATTAINED_ACHIEVEMENT( byte[] packetBuffer, int beginPos = 0 )
		{
		    int nextIndex = beginPos;
		    BitConverter.ToInt16( packetBuffer, nextIndex );
		    nextIndex += sizeof(Int16);

			long xorKey = BitConverter.ToInt64( packetBuffer, nextIndex );
			nextIndex += sizeof(Int64);
			pac.xorblockread( ref packetBuffer, xorKey);
			if ( packetBuffer  != null )
			{
				CountOf_attain					=BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
				for ( int ix=0; ix < CountOf_attain; ++ix )
				{
					attainTuple attainTuple_temp	= attainTuple.GetTuple( packetBuffer, ref nextIndex );
					if ( attainTuple_temp == null )
						break;

					attainTupleList.AddListVal( attainTuple_temp );
				}
				
			}

		mReadSuccess = true;
		}
        /// <summary>
        /// This attainTuple is nested in the request class and holds only an id, so each record is
        /// four bytes. The reply's attainTuple is a separate type with the same name.
        /// </summary>
        public class attainTuple
        {
		public int achievementId;

		public attainTuple()
		{
		}

		public static attainTuple GetTuple( byte[] packetBuffer, ref int readIndex )
		{
			attainTuple iTuple							= new attainTuple();
			iTuple.achievementId						= BitConverter.ToInt32( packetBuffer, readIndex );
			readIndex				= readIndex + 4;

			return iTuple;
		}
        }
	}
    /// <summary>
    /// Achievement reply: the attain records, then two four-byte template ids that come after the
    /// whole list.
    /// </summary>
    public class SC_RECV_ATTAINED_ACHIEVEMENT
    {
        public bool mReadSuccess;

		private int CountOf_attain;
        public List<attainTuple> attainTupleList	= new List<attainTuple>();
		public int heroTemplateId;
		public int itemTemplateId;

		public SC_RECV_ATTAINED_ACHIEVEMENT( byte[] packetBuffer, int beginPos = 0 )
		{
		    int nextIndex = beginPos;
		    BitConverter.ToInt16( packetBuffer, nextIndex );
		    nextIndex += sizeof(Int16);

			long xorKey = BitConverter.ToInt64( packetBuffer, nextIndex );
			nextIndex += sizeof(Int64);
			pac.xorblockread( ref packetBuffer, xorKey);
			if ( packetBuffer  != null )
			{
				CountOf_attain					=BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
				for ( int ix=0; ix < CountOf_attain; ++ix )
				{
					attainTuple attainTuple_temp	= attainTuple.GetTuple( packetBuffer, ref nextIndex );
					if ( attainTuple_temp == null )
						break;

					attainTupleList.AddListVal( attainTuple_temp );
				}
				
				// Read after the loop, so its offset depends on how many records were consumed.
				// Three records of 16 bytes put heroTemplateId at beginPos + 10 + 4 + 48.
				heroTemplateId					=BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
				itemTemplateId					=BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
			}

		mReadSuccess = true;
		}
        /// <summary>
        /// Reply-side record of four consecutive Int32 values, 16 bytes in all, distinct from the
        /// four-byte request record of the same name.
        /// </summary>
        public class attainTuple
        {
		public int achievementId;
		public E_ATTAINED_REWARD recvRewardStatus;
		public int childAchievementId;
		public int childArgument1;

		public attainTuple()
		{
		}

		public static attainTuple GetTuple( byte[] packetBuffer, ref int readIndex )
		{
			attainTuple iTuple							= new attainTuple();
			iTuple.achievementId						= BitConverter.ToInt32( packetBuffer, readIndex );
			readIndex				= readIndex + 4;

			// The reward status is stored as a four-byte integer and cast to the enum without a
			// range check.
			iTuple.recvRewardStatus						=(E_ATTAINED_REWARD)BitConverter.ToInt32( packetBuffer, readIndex );
			readIndex				= readIndex + 4;

			iTuple.childAchievementId					= BitConverter.ToInt32( packetBuffer, readIndex );
			readIndex				= readIndex + 4;

			iTuple.childArgument1						= BitConverter.ToInt32( packetBuffer, readIndex );
			readIndex				= readIndex + 4;

			return iTuple;
		}
        }
	}
    /// <summary>
    /// Carries a single tutorial state enum stored as a four-byte integer.
    /// </summary>
    public class CS_SET_TUTORIAL_STATE
    {
        public bool mReadSuccess;

		public E_TUTORIALSTATUS tutorialState;

		public CS_SET_TUTORIAL_STATE( byte[] packetBuffer, int beginPos = 0 )
		{
		    int nextIndex = beginPos;
		    BitConverter.ToInt16( packetBuffer, nextIndex );
		    nextIndex += sizeof(Int16);

			long xorKey = BitConverter.ToInt64( packetBuffer, nextIndex );
			nextIndex += sizeof(Int64);
			pac.xorblockread( ref packetBuffer, xorKey);
			if ( packetBuffer  != null )
			{
				tutorialState					=(E_TUTORIALSTATUS)BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
			}

		mReadSuccess = true;
		}
	}
    /// <summary>
    /// Congratulation list: an Int32 count followed by eight-byte records, each an enum value and
    /// an integer argument.
    /// </summary>
    public class SC_APPEND_CONGRATULATION
    {
        public bool mReadSuccess;

		private int CountOf_appendList;
        public List<appendListTuple> appendListTupleList	= new List<appendListTuple>();

		public SC_APPEND_CONGRATULATION( byte[] packetBuffer, int beginPos = 0 )
		{
		    int nextIndex = beginPos;
		    BitConverter.ToInt16( packetBuffer, nextIndex );
		    nextIndex += sizeof(Int16);

			long xorKey = BitConverter.ToInt64( packetBuffer, nextIndex );
			nextIndex += sizeof(Int64);
			pac.xorblockread( ref packetBuffer, xorKey);
			if ( packetBuffer  != null )
			{
				CountOf_appendList				=BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
				for ( int ix=0; ix < CountOf_appendList; ++ix )
				{
					appendListTuple appendListTuple_temp	= appendListTuple.GetTuple( packetBuffer, ref nextIndex );
					if ( appendListTuple_temp == null )
						break;

					appendListTupleList.AddListVal( appendListTuple_temp );
				}
				
			}

		mReadSuccess = true;
		}
        public class appendListTuple
        {
		public E_CONGRATULATION congratulation;
		public int argument;

		public appendListTuple()
		{
		}

		/// <summary>
		/// Reads the enum first and the argument second, advancing readIndex by 8 in total.
		/// </summary>
		public static appendListTuple GetTuple( byte[] packetBuffer, ref int readIndex )
		{
			appendListTuple iTuple						= new appendListTuple();
			iTuple.congratulation						=(E_CONGRATULATION)BitConverter.ToInt32( packetBuffer, readIndex );
			readIndex				= readIndex + 4;

			iTuple.argument								= BitConverter.ToInt32( packetBuffer, readIndex );
			readIndex				= readIndex + 4;

			return iTuple;
		}
        }
	}
    /// <summary>
    /// Battle status save: fixed scalars, three counted lists interleaved with more scalars, and a
    /// trailing integer. Every list must be fully consumed before the fields after it can be read.
    /// </summary>
    public class CS_SAVE_USERBATTLE_STATUS
    {
        public bool mReadSuccess;

		/// <summary>
		/// Read as a single byte, so the Int32 battleStatus that follows starts at an odd offset
		/// relative to the payload start, which BitConverter allows.
		/// </summary>
		public bool instanctResult;
		public E_USERBATTLE_STATUS battleStatus;
		public int damageAmount;
		public int stealMoneyAmountSum;

		private int CountOf_deadEnemy;
        public List<deadEnemyTuple> deadEnemyTupleList	= new List<deadEnemyTuple>();

		private int CountOf_battleGameLog;
        public List<battleGameLogTuple> battleGameLogTupleList	= new List<battleGameLogTuple>();
		public bool castedUltimateItem;
		public int userTurnCount;
		public int enemyTurnCount;
		public int heroDeadCount;

		private int CountOf_stealGameMoney;
        public List<stealGameMoneyTuple> stealGameMoneyTupleList	= new List<stealGameMoneyTuple>();
		public int leaveGameVal;

		public CS_SAVE_USERBATTLE_STATUS( byte[] packetBuffer, int beginPos = 0 )
		{
		    int nextIndex = beginPos;
		    BitConverter.ToInt16( packetBuffer, nextIndex );
		    nextIndex += sizeof(Int16);

			long xorKey = BitConverter.ToInt64( packetBuffer, nextIndex );
			nextIndex += sizeof(Int64);
			pac.xorblockread( ref packetBuffer, xorKey);
			if ( packetBuffer  != null )
			{
				instanctResult						=BitConverter.ToBoolean( packetBuffer, nextIndex );
				nextIndex += sizeof(Byte);
				
				battleStatus						=(E_USERBATTLE_STATUS)BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
				damageAmount						= BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
				stealMoneyAmountSum					= BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
				// First list: eight-byte deadEnemyTuple records. Its end position is where the
				// battle log count is read.
				CountOf_deadEnemy					=BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
				for ( int ix=0; ix < CountOf_deadEnemy; ++ix )
				{
					deadEnemyTuple deadEnemyTuple_temp	= deadEnemyTuple.GetTuple( packetBuffer, ref nextIndex );
					if ( deadEnemyTuple_temp == null )
						break;

					deadEnemyTupleList.AddListVal( deadEnemyTuple_temp );
				}
				
				// Second list: 32-byte battleGameLogTuple records. Five log entries move nextIndex
				// forward 4 + 160 bytes.
				CountOf_battleGameLog				=BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
				for ( int ix=0; ix < CountOf_battleGameLog; ++ix )
				{
					battleGameLogTuple battleGameLogTuple_temp	= battleGameLogTuple.GetTuple( packetBuffer, ref nextIndex );
					if ( battleGameLogTuple_temp == null )
						break;

					battleGameLogTupleList.AddListVal( battleGameLogTuple_temp );
				}
				
				// Another one-byte boolean, read directly after the last log record.
				castedUltimateItem					=BitConverter.ToBoolean( packetBuffer, nextIndex );
				nextIndex += sizeof(Byte);
				
				userTurnCount						= BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
				enemyTurnCount						= BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
				heroDeadCount						= BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
				// Third list: four-byte stealGameMoneyTuple records, followed only by
				// leaveGameVal.
				CountOf_stealGameMoney				=BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
				for ( int ix=0; ix < CountOf_stealGameMoney; ++ix )
				{
					stealGameMoneyTuple stealGameMoneyTuple_temp	= stealGameMoneyTuple.GetTuple( packetBuffer, ref nextIndex );
					if ( stealGameMoneyTuple_temp == null )
						break;

					stealGameMoneyTupleList.AddListVal( stealGameMoneyTuple_temp );
				}
				
				// The last field; its offset is the sum of every fixed field and every list length
				// before it.
				leaveGameVal						= BitConverter.ToInt32( packetBuffer, nextIndex );
				nextIndex += sizeof(Int32);
				
			}

		mReadSuccess = true;
		}
        /// <summary>
        /// An enemy id followed by a hero position enum, both four-byte integers.
        /// </summary>
        public class deadEnemyTuple
        {
		public int enemyId;
		public HERO_POS aliveUserPos;

		public deadEnemyTuple()
		{
		}

		public static deadEnemyTuple GetTuple( byte[] packetBuffer, ref int readIndex )
		{
			deadEnemyTuple iTuple						= new deadEnemyTuple();
			iTuple.enemyId								= BitConverter.ToInt32( packetBuffer, readIndex );
			readIndex				= readIndex + 4;

			iTuple.aliveUserPos							=(HERO_POS)BitConverter.ToInt32( packetBuffer, readIndex );
			readIndex				= readIndex + 4;

			return iTuple;
		}
        }
        /// <summary>
        /// A log type followed by seven generic integer values, eight Int32 values or 32 bytes per
        /// record, read in declared order.
        /// </summary>
        public class battleGameLogTuple
        {
		public int logType;
		public int val1;
		public int val2;
		public int val3;
		public int val4;
		public int val5;
		public int val6;
		public int val7;

		public battleGameLogTuple()
		{
		}

		/// <summary>
		/// Each read advances readIndex by 4, so the caller's offset moves by exactly 32 per
		/// record.
		/// </summary>
		public static battleGameLogTuple GetTuple( byte[] packetBuffer, ref int readIndex )
		{
			battleGameLogTuple iTuple					= new battleGameLogTuple();
			iTuple.logType								= BitConverter.ToInt32( packetBuffer, readIndex );
			readIndex				= readIndex + 4;

			iTuple.val1									= BitConverter.ToInt32( packetBuffer, readIndex );
			readIndex				= readIndex + 4;

			iTuple.val2									= BitConverter.ToInt32( packetBuffer, readIndex );
			readIndex				= readIndex + 4;

			iTuple.val3									= BitConverter.ToInt32( packetBuffer, readIndex );
			readIndex				= readIndex + 4;

			iTuple.val4									= BitConverter.ToInt32( packetBuffer, readIndex );
			readIndex				= readIndex + 4;

			iTuple.val5									= BitConverter.ToInt32( packetBuffer, readIndex );
			readIndex				= readIndex + 4;

			iTuple.val6									= BitConverter.ToInt32( packetBuffer, readIndex );
			readIndex				= readIndex + 4;

			iTuple.val7									= BitConverter.ToInt32( packetBuffer, readIndex );
			readIndex				= readIndex + 4;

			return iTuple;
		}
        }
        /// <summary>
        /// A single four-byte integer per record.
        /// </summary>
        public class stealGameMoneyTuple
        {
		public int skillEffectParam1;

		public stealGameMoneyTuple()
		{
		}

		public static stealGameMoneyTuple GetTuple( byte[] packetBuffer, ref int readIndex )
		{
			stealGameMoneyTuple iTuple					= new stealGameMoneyTuple();
			iTuple.skillEffectParam1					= BitConverter.ToInt32( packetBuffer, readIndex );
			readIndex				= readIndex + 4;

			return iTuple;
		}
        }
	}
    public partial class CS_BATTLE_STOP_FROM_USER
    {
        /// <summary>
        /// Only fields are declared in this class body. Which bytes fill them, and in what order,
        /// is not set here.
        /// </summary>
        public bool mReadSuccess;

		public BATTLETYPE battleType;
		public int loadMapId;
	}

};
