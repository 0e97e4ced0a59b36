/*
 * Serializes game messages into a caller-supplied byte buffer using one fixed framing, with one
 * nested static class per message kind, each exposing a MakePacket method. Every MakePacket starts
 * writing at offset 4 and writes a 64-bit key built from the tick count and a random value. It
 * then appends its fields in a fixed order, with each list preceded by an Int32 element count, and
 * passes the buffer and key to pac.xorblocksend. Only after that call does it write the Int16
 * length at offset 0 and the Int16 packet id at offset 2. It returns the total number of bytes
 * used. The nested structs are value records that the caller fills into lists, and only MakePacket
 * fixes their wire order.
 */
using System;
using System.Collections.Generic;

public static partial class SendPacket
{
    public static partial class SC_CASTSKILL_ACTIVATEEFFECT
    {
        /// <summary>
        /// Writes the cast-skill result into packetBuffer and returns the byte count. The fixed
        /// part takes 30 bytes: the 4-byte header, the 8-byte key, heroPos and
        /// concreteSkillTemplateId (4 each), two 1-byte flags around ultimateItemId, and the first
        /// count. Each skillEffect adds 46 bytes. Each list of round effects adds a 4-byte count
        /// plus 16 bytes per element. For example, one skill effect and two empty round lists give
        /// 30 + 46 + 4 + 4 = 84, so the length field holds 82. All three lists must be non-null,
        /// because .Count is read on each.
        /// </summary>
        public static int MakePacket(Byte[] packetBuffer,
                                     int heroPos,
                                     int concreteSkillTemplateId,
                                     System.Boolean isWideArea,
                                     int ultimateItemId,
                                     System.Boolean hasRegisteredSkill,
                                     List<skillEffect> skillEffectTupleList,
                                     List<addRoundSkillEffect> addRoundSkillEffectTupleList,
                                     List<delRoundSkillEffect> delRoundSkillEffectTupleList)
        {
            Int32 copysize = 0;
            // Offsets 0-3 are left free here for the length and packet id, which are filled in
            // only at the end, once the final size is known.
            Int32 usepos = 4;

            // The low part of the key comes from TickCount.Get(), and a random value from the
            // helper is shifted into the upper 32 bits. As a result, two packets built in the same
            // tick still get different keys in their high half.
            System.Int64 packetRandomKey = (System.Int64)(TickCount.Get() | ((System.Int64)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x01000000, 0x0FFFFFFF) << 32));
            // The key is stored at offsets 4-11 and handed to xorblocksend later. A receiver can
            // therefore read it from this fixed position.
            Buffer.BlockCopy(BitConverter.GetBytes(packetRandomKey), 0, packetBuffer, usepos, sizeof(System.Int64));
            usepos += sizeof(System.Int64);

            copysize = sizeof(System.Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(heroPos), 0, packetBuffer, usepos, copysize);
            usepos += copysize;

            copysize = sizeof(System.Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(concreteSkillTemplateId), 0, packetBuffer, usepos, copysize);
            usepos += copysize;

            // sizeof(bool) is 1, and BitConverter.GetBytes(bool) returns a single byte. Each flag
            // therefore takes exactly one byte, which leaves the following fields unaligned.
            copysize = sizeof(System.Boolean);
            Buffer.BlockCopy(BitConverter.GetBytes(isWideArea), 0, packetBuffer, usepos, copysize);
            usepos += copysize;

            copysize = sizeof(System.Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(ultimateItemId), 0, packetBuffer, usepos, copysize);
            usepos += copysize;

            copysize = sizeof(System.Boolean);
            Buffer.BlockCopy(BitConverter.GetBytes(hasRegisteredSkill), 0, packetBuffer, usepos, copysize);
            usepos += copysize;

            copysize = sizeof(System.Int32);
            // The element count goes in front of the records so a reader knows how many fixed-size
            // records follow. An empty list writes only this 4-byte zero.
            Buffer.BlockCopy(BitConverter.GetBytes(skillEffectTupleList.Count), 0, packetBuffer, usepos, copysize);
            usepos += copysize;
            // Records are written field by field in the order below, which need not match the
            // struct's declaration order. Reordering these blocks changes the wire format for
            // every reader.
            foreach (var tempTuple2 in skillEffectTupleList)
            {
                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.invokeSkillTemplateId), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Boolean);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.isActiveSkill), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.skillEffectType), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.skillEffectId), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.caster), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.target), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.skillEffectArg1), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.skillEffectArg2), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.skillEffectArg3), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.skillEffectArg4), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Int32);
                // The enum is cast to int and written as 4 bytes, so only its numeric value
                // travels. An enum value outside the Int32 range could not be represented this
                // way.
                Buffer.BlockCopy(BitConverter.GetBytes((int)(tempTuple2.addDelRoundIcon)), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Boolean);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.isCritical), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Boolean);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.isEvade), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Boolean);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.isImmune), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Boolean);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.isMain), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Boolean);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.isDOT), 0, packetBuffer, usepos, copysize);
                usepos += copysize;
            }

            copysize = sizeof(System.Int32);
            // The add-round list follows directly after the last skillEffect record, with no
            // separator. Its 4-byte count is the only marker a reader has.
            Buffer.BlockCopy(BitConverter.GetBytes(addRoundSkillEffectTupleList.Count), 0, packetBuffer, usepos, copysize);
            usepos += copysize;
            foreach (var tempTuple2 in addRoundSkillEffectTupleList)
            {
                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.caster), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.target), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.skillTemplateId), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.skillEffectId), 0, packetBuffer, usepos, copysize);
                usepos += copysize;
            }

            copysize = sizeof(System.Int32);
            // Delete-round records use the same 16-byte layout as add-round records (caster,
            // target, skillTemplateId, skillEffectId). Only their position after the add list
            // tells them apart.
            Buffer.BlockCopy(BitConverter.GetBytes(delRoundSkillEffectTupleList.Count), 0, packetBuffer, usepos, copysize);
            usepos += copysize;
            foreach (var tempTuple2 in delRoundSkillEffectTupleList)
            {

                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.caster), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.target), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.skillTemplateId), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.skillEffectId), 0, packetBuffer, usepos, copysize);
                usepos += copysize;
            }

            // The buffer and the key are passed to the shared xor routine after all payload bytes
            // are in place. Any field written after this call is therefore outside what that call
            // saw.
            pac.xorblocksend(ref packetBuffer, packetRandomKey);
            // The length is usepos - 2, which counts every byte after the length field itself,
            // including the packet id. The cast to Int16 gives the true value only while usepos -
            // 2 stays within the Int16 range.
            Buffer.BlockCopy(BitConverter.GetBytes((System.Int16)(usepos - 2)), 0, packetBuffer, 0, sizeof(System.Int16));
            // The packet id is written after xorblocksend, so whatever that call did to bytes 2-3,
            // they end up holding the plain id.
            Buffer.BlockCopy(BitConverter.GetBytes((System.Int16)(PacketId.ID_SC_CASTSKILL_ACTIVATEEFFECT)), 0, packetBuffer, 2, sizeof(System.Int16));

            // The caller sends this many bytes from offset 0. Any bytes in the buffer beyond
            // usepos are left as they were.
            return usepos;
        }

        /// <summary>
        /// Holds one skill-effect record for the first list. Its 10 Int32-sized values and 6
        /// booleans serialize to 46 bytes in MakePacket.
        /// </summary>
        public struct skillEffect
        {
            public System.Int32 invokeSkillTemplateId;
            public System.Boolean isActiveSkill;
            public System.Int32 skillEffectType;
            public System.Int32 skillEffectId;
            public System.Int32 caster;
            public System.Int32 target;
            public System.Int32 skillEffectArg1;
            public System.Int32 skillEffectArg2;
            public System.Int32 skillEffectArg3;
            public System.Int32 skillEffectArg4;
            public E_ABNORMAL_ON addDelRoundIcon;
            public System.Boolean isCritical;
            public System.Boolean isEvade;
            public System.Boolean isImmune;
            public System.Boolean isMain;
            public System.Boolean isDOT;

            /// <summary>
            /// The arguments are assigned positionally in declaration order. Swapping two
            /// same-typed arguments at a call site compiles without error and silently changes the
            /// packet.
            /// </summary>
            public skillEffect(System.Int32 arginvokeSkillTemplateId_1, System.Boolean argisActiveSkill_2, System.Int32 argskillEffectType_3, System.Int32 argskillEffectId_4, System.Int32 argcaster_5, System.Int32 argtarget_6, System.Int32 argskillEffectArg1_7, System.Int32 argskillEffectArg2_8, System.Int32 argskillEffectArg3_9, System.Int32 argskillEffectArg4_10, E_ABNORMAL_ON argaddDelRoundIcon_11, System.Boolean argisCritical_12, System.Boolean argisEvade_13, System.Boolean argisImmune_14, System.Boolean argisMain_15, System.Boolean argisDOT_16)
            {
                this.invokeSkillTemplateId = arginvokeSkillTemplateId_1;
                this.isActiveSkill = argisActiveSkill_2;
                this.skillEffectType = argskillEffectType_3;
                this.skillEffectId = argskillEffectId_4;
                this.caster = argcaster_5;
                this.target = argtarget_6;
                this.skillEffectArg1 = argskillEffectArg1_7;
                this.skillEffectArg2 = argskillEffectArg2_8;
                this.skillEffectArg3 = argskillEffectArg3_9;
                this.skillEffectArg4 = argskillEffectArg4_10;
                this.addDelRoundIcon = argaddDelRoundIcon_11;
                this.isCritical = argisCritical_12;
                this.isEvade = argisEvade_13;
                this.isImmune = argisImmune_14;
                this.isMain = argisMain_15;
                this.isDOT = argisDOT_16;
            }
        };
        /// <summary>
        /// Holds a 16-byte record of four Int32 values, written in the order caster, target,
        /// skillTemplateId, skillEffectId.
        /// </summary>
        public struct addRoundSkillEffect
        {
            public System.Int32 caster;
            public System.Int32 target;
            public System.Int32 skillTemplateId;
            public System.Int32 skillEffectId;

            public addRoundSkillEffect(System.Int32 argcaster_1, System.Int32 argtarget_2, System.Int32 argskillTemplateId_3, System.Int32 argskillEffectId_4)
            {
                this.caster = argcaster_1;
                this.target = argtarget_2;
                this.skillTemplateId = argskillTemplateId_3;
                this.skillEffectId = argskillEffectId_4;
            }
        };
        /// <summary>
        /// Has the same shape and wire size as addRoundSkillEffect. It is a separate type so the
        /// two lists cannot be mixed up at the call site.
        /// </summary>
        public struct delRoundSkillEffect
        {
            public System.Int32 caster;
            public System.Int32 target;
            public System.Int32 skillTemplateId;
            public System.Int32 skillEffectId;

            public delRoundSkillEffect(System.Int32 argcaster_1, System.Int32 argtarget_2, System.Int32 argskillTemplateId_3, System.Int32 argskillEffectId_4)
            {
                this.caster = argcaster_1;
                this.target = argtarget_2;
                this.skillTemplateId = argskillTemplateId_3;
                this.skillEffectId = argskillEffectId_4;
            }
        };

    }


    /// <summary>
    /// Builds the level-up notice, a single list of per-hero records.
    /// </summary>
    public static class SC_ENDOFTICK_HEROLEVELUP
    {
        /// <summary>
        /// Never assigned, so it keeps the default value 0.
        /// </summary>
        public static System.Int32 RECV_PACKET_ID;
        /// <summary>
        /// The size is 16 bytes (header, key, count) plus 16 bytes per levelUp record. For example,
        /// two heroes give 16 + 32 = 48 bytes, and the length field holds 46. The list must not be
        /// null.
        /// </summary>
        public static int MakePacket(Byte[] packetBuffer,
                                     List<levelUp> levelUpTupleList)
        {
            Int32 copysize = 0;
            Int32 usepos = 4;

            System.Int64 packetRandomKey = (System.Int64)(TickCount.Get() | ((System.Int64)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x01000000, 0x0FFFFFFF) << 32));
            Buffer.BlockCopy(BitConverter.GetBytes(packetRandomKey), 0, packetBuffer, usepos, sizeof(System.Int64));
            usepos += sizeof(System.Int64);

            copysize = sizeof(System.Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(levelUpTupleList.Count), 0, packetBuffer, usepos, copysize);
            usepos += copysize;
            // Each record is written as heroPos, newLevel, newHP, newMaxHP, each an Int32, in that
            // order.
            foreach (var tempTuple2 in levelUpTupleList)
            {
                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.heroPos), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.newLevel), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.newHP), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.newMaxHP), 0, packetBuffer, usepos, copysize);
                usepos += copysize;
            }

            // As in the other builders, xorblocksend runs before the header bytes are set.
            pac.xorblocksend(ref packetBuffer, packetRandomKey);
            Buffer.BlockCopy(BitConverter.GetBytes((System.Int16)(usepos - 2)), 0, packetBuffer, 0, sizeof(System.Int16));

            Buffer.BlockCopy(BitConverter.GetBytes((System.Int16)(PacketId.ID_SC_ENDOFTICK_HEROLEVELUP)), 0, packetBuffer, 2, sizeof(System.Int16));

            return usepos;
        }

        /// <summary>
        /// A four-Int32 record. Its wire order is fixed by the loop in MakePacket above.
        /// </summary>
        public struct levelUp
        {
            public System.Int32 heroPos;
            public System.Int32 newLevel;
            public System.Int32 newHP;
            public System.Int32 newMaxHP;

            public levelUp(System.Int32 argheroPos_1, System.Int32 argnewLevel_2, System.Int32 argnewHP_3, System.Int32 argnewMaxHP_4)
            {
                this.heroPos = argheroPos_1;
                this.newLevel = argnewLevel_2;
                this.newHP = argnewHP_3;
                this.newMaxHP = argnewMaxHP_4;
            }
        };

    }

    /// <summary>
    /// Builds a request carrying two 64-bit ids.
    /// </summary>
    public static class CS_HERO_EQUIPITEM
    {
        /// <summary>
        /// Holds the id of the SC_HERO_EQUIPPEDITEM packet, which the class further down builds.
        /// </summary>
        public static System.Int32 RECV_PACKET_ID = (System.Int32)PacketId.ID_SC_HERO_EQUIPPEDITEM;
        /// <summary>
        /// The output is always 28 bytes: the 4-byte header, an 8-byte key, and two Int64 ids. The
        /// length field therefore holds 26.
        /// </summary>
        public static int MakePacket(Byte[] packetBuffer,
                                     System.Int64 heroUniqueId,
                                     System.Int64 equipItemDbId)
        {
            Int32 copysize = 0;
            Int32 usepos = 4;

            System.Int64 packetRandomKey = (System.Int64)(TickCount.Get() | ((System.Int64)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x01000000, 0x0FFFFFFF) << 32));
            Buffer.BlockCopy(BitConverter.GetBytes(packetRandomKey), 0, packetBuffer, usepos, sizeof(System.Int64));
            usepos += sizeof(System.Int64);

            // Both ids are written as full 8-byte values, unlike the 4-byte template ids used
            // elsewhere in this class.
            copysize = sizeof(System.Int64);
            Buffer.BlockCopy(BitConverter.GetBytes(heroUniqueId), 0, packetBuffer, usepos, copysize);
            usepos += copysize;

            copysize = sizeof(System.Int64);
            Buffer.BlockCopy(BitConverter.GetBytes(equipItemDbId), 0, packetBuffer, usepos, copysize);
            usepos += copysize;

            pac.xorblocksend(ref packetBuffer, packetRandomKey);
            Buffer.BlockCopy(BitConverter.GetBytes((System.Int16)(usepos - 2)), 0, packetBuffer, 0, sizeof(System.Int16));

            Buffer.BlockCopy(BitConverter.GetBytes((System.Int16)(PacketId.ID_CS_HERO_EQUIPITEM)), 0, packetBuffer, 2, sizeof(System.Int16));

            return usepos;
        }
    }


    /// <summary>
    /// Has the same layout as CS_HERO_EQUIPITEM. Only the packet id written at offset 2 differs.
    /// </summary>
    public static class CS_HERO_UNEQUIPITEM
    {
        /// <summary>
        /// Points to the same SC_HERO_EQUIPPEDITEM id as the equip request, so both requests share
        /// one reply id.
        /// </summary>
        public static System.Int32 RECV_PACKET_ID = (System.Int32)PacketId.ID_SC_HERO_EQUIPPEDITEM;
        /// <summary>
        /// The output is always 28 bytes, with a length field of 26. The second Int64 is the item
        /// being removed.
        /// </summary>
        public static int MakePacket(Byte[] packetBuffer,
                                     System.Int64 heroUniqueId,
                                     System.Int64 unequipItemDbId)
        {
            Int32 copysize = 0;
            Int32 usepos = 4;

            System.Int64 packetRandomKey = (System.Int64)(TickCount.Get() | ((System.Int64)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x01000000, 0x0FFFFFFF) << 32));
            Buffer.BlockCopy(BitConverter.GetBytes(packetRandomKey), 0, packetBuffer, usepos, sizeof(System.Int64));
            usepos += sizeof(System.Int64);

            copysize = sizeof(System.Int64);
            Buffer.BlockCopy(BitConverter.GetBytes(heroUniqueId), 0, packetBuffer, usepos, copysize);
            usepos += copysize;

            copysize = sizeof(System.Int64);
            Buffer.BlockCopy(BitConverter.GetBytes(unequipItemDbId), 0, packetBuffer, usepos, copysize);
            usepos += copysize;

            pac.xorblocksend(ref packetBuffer, packetRandomKey);
            Buffer.BlockCopy(BitConverter.GetBytes((System.Int16)(usepos - 2)), 0, packetBuffer, 0, sizeof(System.Int16));

            Buffer.BlockCopy(BitConverter.GetBytes((System.Int16)(PacketId.ID_CS_HERO_UNEQUIPITEM)), 0, packetBuffer, 2, sizeof(System.Int16));

            return usepos;
        }
    }
    /// <summary>
    /// Builds the equip/unequip result, with all fields fixed-size.
    /// </summary>
    public static class SC_HERO_EQUIPPEDITEM
    {
        /// <summary>
        /// Explicitly set to 0.
        /// </summary>
        public static System.Int32 RECV_PACKET_ID = 0;
        /// <summary>
        /// The output is always 85 bytes: 12 bytes of header and key, 1 byte for equipSuccess, 8
        /// for heroUniqueId, 16 for four Int32 template ids, 32 for four Int64 db ids, and 16 for
        /// the last two ids. The length field holds 83.
        /// </summary>
        public static int MakePacket(Byte[] packetBuffer,
                                         System.Boolean equipSuccess,
                                         System.Int64 heroUniqueId,
                                         System.Int32 equippedItemTemplateId1,
                                         System.Int32 equippedItemTemplateId2,
                                         System.Int32 equippedItemTemplateId3,
                                         System.Int32 equippedItemTemplateId4,
                                         System.Int64 equippedItemDbId1,
                                         System.Int64 equippedItemDbId2,
                                         System.Int64 equippedItemDbId3,
                                         System.Int64 equippedItemDbId4,
                                         System.Int64 equippedItemDbId,
                                         System.Int64 unequippedItemDbId)
        {
            Int32 copysize = 0;
            Int32 usepos = 4;

            System.Int64 packetRandomKey = (System.Int64)(TickCount.Get() | ((System.Int64)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x01000000, 0x0FFFFFFF) << 32));
            Buffer.BlockCopy(BitConverter.GetBytes(packetRandomKey), 0, packetBuffer, usepos, sizeof(System.Int64));
            usepos += sizeof(System.Int64);

            // The success flag is one byte. It is written before the hero id, so every later field
            // starts at an odd offset.
            copysize = sizeof(System.Boolean);
            Buffer.BlockCopy(BitConverter.GetBytes(equipSuccess), 0, packetBuffer, usepos, copysize);
            usepos += copysize;

            copysize = sizeof(System.Int64);
            Buffer.BlockCopy(BitConverter.GetBytes(heroUniqueId), 0, packetBuffer, usepos, copysize);
            usepos += copysize;

            // The four template ids are written consecutively as a block, separate from their
            // matching db ids. Slot n's template id and db id are therefore 16 + 4*(n-1) bytes
            // apart in position.
            copysize = sizeof(System.Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(equippedItemTemplateId1), 0, packetBuffer, usepos, copysize);
            usepos += copysize;

            copysize = sizeof(System.Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(equippedItemTemplateId2), 0, packetBuffer, usepos, copysize);
            usepos += copysize;

            copysize = sizeof(System.Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(equippedItemTemplateId3), 0, packetBuffer, usepos, copysize);
            usepos += copysize;

            copysize = sizeof(System.Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(equippedItemTemplateId4), 0, packetBuffer, usepos, copysize);
            usepos += copysize;


            // The four slot db ids follow the template-id block in the same slot order, 1 through
            // 4.
            copysize = sizeof(System.Int64);
            Buffer.BlockCopy(BitConverter.GetBytes(equippedItemDbId1), 0, packetBuffer, usepos, copysize);
            usepos += copysize;

            copysize = sizeof(System.Int64);
            Buffer.BlockCopy(BitConverter.GetBytes(equippedItemDbId2), 0, packetBuffer, usepos, copysize);
            usepos += copysize;

            copysize = sizeof(System.Int64);
            Buffer.BlockCopy(BitConverter.GetBytes(equippedItemDbId3), 0, packetBuffer, usepos, copysize);
            usepos += copysize;

            copysize = sizeof(System.Int64);
            Buffer.BlockCopy(BitConverter.GetBytes(equippedItemDbId4), 0, packetBuffer, usepos, copysize);
            usepos += copysize;


            // The two single ids come last, after the eight per-slot values, and are written as
            // equippedItemDbId and then unequippedItemDbId.
            copysize = sizeof(System.Int64);
            Buffer.BlockCopy(BitConverter.GetBytes(equippedItemDbId), 0, packetBuffer, usepos, copysize);
            usepos += copysize;

            copysize = sizeof(System.Int64);
            Buffer.BlockCopy(BitConverter.GetBytes(unequippedItemDbId), 0, packetBuffer, usepos, copysize);
            usepos += copysize;

            pac.xorblocksend(ref packetBuffer, packetRandomKey);
            Buffer.BlockCopy(BitConverter.GetBytes((System.Int16)(usepos - 2)), 0, packetBuffer, 0, sizeof(System.Int16));

            Buffer.BlockCopy(BitConverter.GetBytes((System.Int16)(PacketId.ID_SC_HERO_EQUIPPEDITEM)), 0, packetBuffer, 2, sizeof(System.Int16));

            return usepos;
        }
    }

    /// <summary>
    /// Builds a request listing the db ids of items to sell.
    /// </summary>
    public static class CS_HERO_SELLITEM
    {
        /// <summary>
        /// Holds the PacketId.ID_SC_USERITEM id.
        /// </summary>
        public static System.Int32 RECV_PACKET_ID = PacketId.ID_SC_USERITEM;
        /// <summary>
        /// The size is 16 bytes plus 8 per item. For example, three items give 16 + 24 = 40 bytes,
        /// and the length field holds 38. An empty list still produces a 16-byte packet with a zero
        /// count.
        /// </summary>
        public static System.Int32 MakePacket(Byte[] packetBuffer,
                                              List<sellItemdList> sellItemdListTupleList)
        {
            Int32 copysize = 0;
            Int32 usepos = 4;

            System.Int64 packetRandomKey = (System.Int64)(TickCount.Get() | ((System.Int64)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x01000000, 0x0FFFFFFF) << 32));
            Buffer.BlockCopy(BitConverter.GetBytes(packetRandomKey), 0, packetBuffer, usepos, sizeof(System.Int64));
            usepos += sizeof(System.Int64);

            copysize = sizeof(System.Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(sellItemdListTupleList.Count), 0, packetBuffer, usepos, copysize);
            usepos += copysize;
            // Each element contributes only its 8-byte sellItemDbId. Duplicate ids are written as
            // many times as they appear in the list.
            foreach (var tempTuple2 in sellItemdListTupleList)
            {
                copysize = sizeof(System.Int64);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.sellItemDbId), 0, packetBuffer, usepos, copysize);
                usepos += copysize;
            }

            pac.xorblocksend(ref packetBuffer, packetRandomKey);
            Buffer.BlockCopy(BitConverter.GetBytes((System.Int16)(usepos - 2)), 0, packetBuffer, 0, sizeof(System.Int16));

            Buffer.BlockCopy(BitConverter.GetBytes((System.Int16)(PacketId.ID_CS_HERO_SELLITEM)), 0, packetBuffer, 2, sizeof(System.Int16));

            return usepos;
        }
        /// <summary>
        /// Wraps a single Int64 so the list matches the element-list shape used by the other
        /// builders.
        /// </summary>
        public struct sellItemdList
        {
            public System.Int64 sellItemDbId;

            public sellItemdList(System.Int64 argsellItemDbId_1)
            {
                this.sellItemDbId = argsellItemDbId_1;
            }
        };
    }


    /// <summary>
    /// Builds the ultimate-skill point update: one total followed by per-hero increments.
    /// </summary>
    public static class SC_ULTIMATESKILL_POINT
    {
        /// <summary>
        /// Never assigned, so it holds the default value 0.
        /// </summary>
        public static System.Int32 RECV_PACKET_ID;
        /// <summary>
        /// The size is 20 bytes (header, key, ultimateSkillPoint, count) plus 8 per entry. For
        /// example, one entry gives 28 bytes, and the length field holds 26.
        /// </summary>
        public static int MakePacket(Byte[] packetBuffer,
                                     System.Int32 ultimateSkillPoint,
                                     List<addUltimateSkill> addUltimateSkillTupleList)
        {
            Int32 copysize = 0;
            Int32 usepos = 4;

            System.Int64 packetRandomKey = (System.Int64)(TickCount.Get() | ((System.Int64)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x01000000, 0x0FFFFFFF) << 32));
            Buffer.BlockCopy(BitConverter.GetBytes(packetRandomKey), 0, packetBuffer, usepos, sizeof(System.Int64));
            usepos += sizeof(System.Int64);

            copysize = sizeof(System.Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(ultimateSkillPoint), 0, packetBuffer, usepos, copysize);
            usepos += copysize;

            copysize = sizeof(System.Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(addUltimateSkillTupleList.Count), 0, packetBuffer, usepos, copysize);
            usepos += copysize;
            // Each entry is written as heroPos then addPoint, each an Int32.
            foreach (var tempTuple2 in addUltimateSkillTupleList)
            {
                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.heroPos), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.addPoint), 0, packetBuffer, usepos, copysize);
                usepos += copysize;
            }

            pac.xorblocksend(ref packetBuffer, packetRandomKey);
            Buffer.BlockCopy(BitConverter.GetBytes((System.Int16)(usepos - 2)), 0, packetBuffer, 0, sizeof(System.Int16));

            Buffer.BlockCopy(BitConverter.GetBytes((System.Int16)(PacketId.ID_SC_ULTIMATESKILL_POINT)), 0, packetBuffer, 2, sizeof(System.Int16));

            return usepos;
        }
        /// <summary>
        /// A two-Int32 record for one hero's point increase.
        /// </summary>
        public struct addUltimateSkill
        {
            public System.Int32 heroPos;
            public System.Int32 addPoint;

            public addUltimateSkill(System.Int32 argheroPos_1, System.Int32 argaddPoint_2)
            {
                this.heroPos = argheroPos_1;
                this.addPoint = argaddPoint_2;
            }
        }

    }

    #region 접속 중인 계정수

    // 현재 접속 중인 계정수
    public static class CS_CONNECTED_ACCOUNTS
    {
        /// <summary>
        /// Explicitly set to 0.
        /// </summary>
        public static System.Int32 RECV_PACKET_ID = 0;
        /// <summary>
        /// Writes no payload, so the result is always 12 bytes: the header plus the key. The length
        /// field holds 10. No copysize variable is needed because the only field is the key.
        /// </summary>
        public static System.Int32 MakePacket(Byte[] packetBuffer)
        {
            Int32 usepos = 4;

            System.Int64 packetRandomKey = (System.Int64)(TickCount.Get() | ((System.Int64)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x01000000, 0x0FFFFFFF) << 32));
            Buffer.BlockCopy(BitConverter.GetBytes(packetRandomKey), 0, packetBuffer, usepos, sizeof(System.Int64));
            usepos += sizeof(System.Int64);

            // The xor step still runs even though only the key follows the header. The framing is
            // kept identical to the packets that carry data.
            pac.xorblocksend(ref packetBuffer, packetRandomKey);
            Buffer.BlockCopy(BitConverter.GetBytes((System.Int16)(usepos - 2)), 0, packetBuffer, 0, sizeof(System.Int16));

            Buffer.BlockCopy(BitConverter.GetBytes((System.Int16)(PacketId.ID_CS_CONNECTED_ACCOUNTS)), 0, packetBuffer, 2, sizeof(System.Int16));

            return usepos;
        }
    }

    // 서버로부터 현재 접속 중인 계정수 받음
    public static class SC_CONNECTED_ACCOUNTS
    {
        /// <summary>
        /// Explicitly set to 0.
        /// </summary>
        public static System.Int32 RECV_PACKET_ID = 0;
        /// <summary>
        /// The output is always 20 bytes: the header, the key, and the two Int32 values in argument
        /// order. The length field holds 18.
        /// </summary>
        public static int MakePacket(Byte[] packetBuffer,
                                     System.Int32 connectedCIDCount,
                                     System.Int32 afterBegin_Max)
        {
            Int32 copysize = 0;
            Int32 usepos = 4;

            System.Int64 packetRandomKey = (System.Int64)(TickCount.Get() | ((System.Int64)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x01000000, 0x0FFFFFFF) << 32));
            Buffer.BlockCopy(BitConverter.GetBytes(packetRandomKey), 0, packetBuffer, usepos, sizeof(System.Int64));
            usepos += sizeof(System.Int64);

            copysize = sizeof(System.Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(connectedCIDCount), 0, packetBuffer, usepos, copysize);
            usepos += copysize;

            copysize = sizeof(System.Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(afterBegin_Max), 0, packetBuffer, usepos, copysize);
            usepos += copysize;

            pac.xorblocksend(ref packetBuffer, packetRandomKey);
            Buffer.BlockCopy(BitConverter.GetBytes((System.Int16)(usepos - 2)), 0, packetBuffer, 0, sizeof(System.Int16));

            Buffer.BlockCopy(BitConverter.GetBytes((System.Int16)(PacketId.ID_SC_CONNECTED_ACCOUNTS)), 0, packetBuffer, 2, sizeof(System.Int16));

            return usepos;
        }
    }
    #endregion


    // 서버로부터 PUB 메시지 받음
    public static class SC_USER_MESSAGE
    {
        /// <summary>
        /// Explicitly set to 0.
        /// </summary>
        public static System.Int32 RECV_PACKET_ID = 0;
        /// <summary>
        /// Each message record has 56 fixed bytes plus the UTF-8 bytes of its two strings. For
        /// example, one message whose nickname is "abc" and whose subject is "Hi" takes 56 + 3 + 2
        /// = 61 bytes. The whole packet is then 4 + 8 + 4 + 61 = 77 bytes, and the length field
        /// holds 75.
        /// </summary>
        public static int MakePacket(Byte[] packetBuffer,
                                          List<message> messageTupleList)
        {
            Int32 copysize = 0;
            Int32 usepos = 4;

            System.Int64 packetRandomKey = (System.Int64)(TickCount.Get() | ((System.Int64)SingletonFactory<MobileServerLib.RandomHelper>.Ins().GetRandom(0x01000000, 0x0FFFFFFF) << 32));
            Buffer.BlockCopy(BitConverter.GetBytes(packetRandomKey), 0, packetBuffer, usepos, sizeof(System.Int64));
            usepos += sizeof(System.Int64);

            copysize = sizeof(System.Int32);
            Buffer.BlockCopy(BitConverter.GetBytes(messageTupleList.Count), 0, packetBuffer, usepos, copysize);
            usepos += copysize;
            // Record layout: the Int64 id, four Int32 values, the nickname with an Int16 prefix,
            // two Int64 values, the subject with an Int16 prefix, then three Int32 args.
            foreach (var tempTuple2 in messageTupleList)
            {
                copysize = sizeof(System.Int64);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.messageUniqueId), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.messageType), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.messageReward), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.rewardTemplateId), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.rewardAmount), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                // Null and empty strings take the same path and both write only a zero length. A
                // reader cannot tell them apart.
                if (tempTuple2.sendUserNickName != null && tempTuple2.sendUserNickName.Length > 0)
                {
                    // The prefix counts encoded UTF-8 bytes, not characters. A character outside
                    // ASCII takes 2-4 bytes, so the prefix can exceed the string's Length.
                    var byteArr_sendUserNickName = System.Text.Encoding.UTF8.GetBytes(tempTuple2.sendUserNickName);

                    copysize = sizeof(System.Int16);
                    // The byte count is cast to Int16. It gives the true count only while the
                    // encoded string stays within the Int16 range.
                    Buffer.BlockCopy(BitConverter.GetBytes((System.Int16)byteArr_sendUserNickName.Length), 0, packetBuffer, usepos, copysize);
                    usepos += copysize;

                    copysize = byteArr_sendUserNickName.Length;
                    // The raw string bytes are written directly after their prefix, with no
                    // terminator. The next field starts right after the last byte.
                    Buffer.BlockCopy(byteArr_sendUserNickName, 0, packetBuffer, usepos, copysize);
                    usepos += copysize;
                }
                else
                {
                    // A zero prefix with no bytes after it is the whole encoding of an absent
                    // nickname, so the record shrinks by the string's length.
                    copysize = sizeof(System.Int16);
                    Buffer.BlockCopy(BitConverter.GetBytes((System.Int16)(0)), 0, packetBuffer, usepos, copysize);
                    usepos += copysize;
                }

                copysize = sizeof(System.Int64);
                // The fixed fields resume here whatever the nickname length was. A reader must
                // consume the prefix and its bytes to find this offset.
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.sendUserUniqueKey), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Int64);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.expireTick), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                // The subject uses the same null-or-empty rule and the same Int16 UTF-8 byte
                // prefix as the nickname.
                if (tempTuple2.subject != null && tempTuple2.subject.Length > 0)
                {
                    var byteArr_subject = System.Text.Encoding.UTF8.GetBytes(tempTuple2.subject);

                    copysize = sizeof(System.Int16);
                    Buffer.BlockCopy(BitConverter.GetBytes((System.Int16)byteArr_subject.Length), 0, packetBuffer, usepos, copysize);
                    usepos += copysize;

                    copysize = byteArr_subject.Length;
                    Buffer.BlockCopy(byteArr_subject, 0, packetBuffer, usepos, copysize);
                    usepos += copysize;
                }
                else
                {
                    copysize = sizeof(System.Int16);
                    Buffer.BlockCopy(BitConverter.GetBytes((System.Int16)(0)), 0, packetBuffer, usepos, copysize);
                    usepos += copysize;
                }

                // The three trailing Int32 arguments are written in index order 0, 1, 2 and close
                // each record.
                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.argInt0), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.argInt1), 0, packetBuffer, usepos, copysize);
                usepos += copysize;

                copysize = sizeof(System.Int32);
                Buffer.BlockCopy(BitConverter.GetBytes(tempTuple2.argInt2), 0, packetBuffer, usepos, copysize);
                usepos += copysize;
            }

            pac.xorblocksend(ref packetBuffer, packetRandomKey);
            Buffer.BlockCopy(BitConverter.GetBytes((System.Int16)(usepos - 2)), 0, packetBuffer, 0, sizeof(System.Int16));

            Buffer.BlockCopy(BitConverter.GetBytes((System.Int16)(PacketId.ID_SC_USER_MESSAGE)), 0, packetBuffer, 2, sizeof(System.Int16));

            return usepos;
        }
        /// <summary>
        /// A message record. Its two string fields are the only variable-length parts of any packet
        /// built here.
        /// </summary>
        public struct message
        {
            public System.Int64 messageUniqueId;
            public System.Int32 messageType;
            public System.Int32 messageReward;
            public System.Int32 rewardTemplateId;
            public System.Int32 rewardAmount;
            /// <summary>
            /// Converted to UTF-8 with an Int16 byte-count prefix. Null is sent as length 0.
            /// </summary>
            public string sendUserNickName;
            public System.Int64 sendUserUniqueKey;
            public System.Int64 expireTick;
            /// <summary>
            /// Follows the same encoding as sendUserNickName, and is written after the two Int64
            /// fields.
            /// </summary>
            public System.String subject;
            public System.Int32 argInt0;
            public System.Int32 argInt1;
            public System.Int32 argInt2;

            public message(System.Int64 argmessageUniqueId_1, System.Int32 argmessageType_2, System.Int32 argmessageReward_3, System.Int32 argrewardTemplateId_4, System.Int32 argrewardAmount_5, string argsendUserNickName_6, System.Int64 argsendUserUniqueKey_7, System.Int64 argexpireTick_8, System.String argsubject_9, System.Int32 argargInt0_10, System.Int32 argargInt1_11, System.Int32 argargInt2_12)
            {
                this.messageUniqueId = argmessageUniqueId_1;
                this.messageType = argmessageType_2;
                this.messageReward = argmessageReward_3;
                this.rewardTemplateId = argrewardTemplateId_4;
                this.rewardAmount = argrewardAmount_5;
                this.sendUserNickName = argsendUserNickName_6;
                this.sendUserUniqueKey = argsendUserUniqueKey_7;
                this.expireTick = argexpireTick_8;
                this.subject = argsubject_9;
                this.argInt0 = argargInt0_10;
                this.argInt1 = argargInt1_11;
                this.argInt2 = argargInt2_12;
            }
        };
    }

    // 유저 업적 획득
    public static partial class SC_USER_ACHIEVEMENT_ATTAIN
    {
        /// <summary>
        /// Explicitly set to 0, like the other server-to-client ids in this class.
        /// </summary>
        public static System.Int32 RECV_PACKET_ID = 0;
    }

}
