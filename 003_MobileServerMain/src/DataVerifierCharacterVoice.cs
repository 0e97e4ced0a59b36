/// <summary>
/// Validates the sound paths of every character voice row. For each entry in the character voice
/// table, thirty-five sound fields go to EditorHelper.CheckVerifySoundPath with a context string
/// naming the voice id and the field: five slots each of laughter, skill casting, death, far attack
/// skill, hit, near attack skill and shout. Every field of every row is checked, so one run
/// surfaces all bad paths instead of stopping at the first. The result is false if any call
/// returned false.
/// </summary>
public static class DataVerifierCharacterVoice
{
    public static bool CheckCharacterVoice()
    {
        // Starts true and is only ever set to false, so a single bad path fails the whole check
        // while the loop carries on.
        bool data = true;
        
        // Each key is the voice id used in the context strings below. Each value holds the
        // thirty-five sound path fields.
        foreach (var iter in SingletonFactory<DataSheet>.Ins().GetCharacterVoiceDictionary())
        {
            var characterVoiceData = iter.Value;
            // The id is used only in the context strings. For example, id 12 with a bad
            // LaughterSound2 is passed the text "CharacterVoice 12 LaughterSound2 ".
            var characterVoiceId = iter.Key;

            // Laughter sounds, slots one to five. What counts as a valid path, including whether
            // an empty slot passes, is decided by CheckVerifySoundPath, not here.
            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.LaughterSound1, string.Format("CharacterVoice {0} LaugthterSound1 ", characterVoiceId)))
            {
                data = false;
            }

            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.LaughterSound2, string.Format("CharacterVoice {0} LaughterSound2 ", characterVoiceId)))
            {
                data = false;
            }

            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.LaughterSound3, string.Format("CharacterVoice {0} LaughterSound3 ", characterVoiceId)))
            {
                data = false;
            }

            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.LaughterSound4, string.Format("CharacterVoice {0} LaughterSound4 ", characterVoiceId)))
            {
                data = false;
            }

            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.LaughterSound5, string.Format("CharacterVoice {0} LaughterSound5 ", characterVoiceId)))
            {
                data = false;
            }

            // Skill casting sounds, slots one to five, checked the same way; each call is
            // independent, so a failure here does not skip the later groups.
            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.CastingSkillSound1, string.Format("CharacterVoice {0} CastingSkillSound1 ", characterVoiceId)))
            {
                data = false;
            }

            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.CastingSkillSound2, string.Format("CharacterVoice {0} CastingSkillSound2 ", characterVoiceId)))
            {
                data = false;
            }

            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.CastingSkillSound3, string.Format("CharacterVoice {0} CastingSkillSound3 ", characterVoiceId)))
            {
                data = false;
            }

            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.CastingSkillSound4, string.Format("CharacterVoice {0} CastingSkillSound4 ", characterVoiceId)))
            {
                data = false;
            }

            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.CastingSkillSound5, string.Format("CharacterVoice {0} CastingSkillSound5 ", characterVoiceId)))
            {
                data = false;
            }

            // Death sounds, slots one to five. Each field is listed by name, so a new sound field
            // on the voice data is not checked unless a matching block is added.
            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.DeathSound1, string.Format("CharacterVoice {0} DeathSound1 ", characterVoiceId)))
            {
                data = false;
            }

            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.DeathSound2, string.Format("CharacterVoice {0} DeathSound2 ", characterVoiceId)))
            {
                data = false;
            }

            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.DeathSound3, string.Format("CharacterVoice {0} DeathSound3 ", characterVoiceId)))
            {
                data = false;
            }

            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.DeathSound4, string.Format("CharacterVoice {0} DeathSound4 ", characterVoiceId)))
            {
                data = false;
            }

            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.DeathSound5, string.Format("CharacterVoice {0} DeathSound5 ", characterVoiceId)))
            {
                data = false;
            }

            // Far attack skill sounds, slots one to five.
            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.FarAttackSkillSound1, string.Format("CharacterVoice {0} FarAttackSkillSound1 ", characterVoiceId)))
            {
                data = false;
            }

            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.FarAttackSkillSound2, string.Format("CharacterVoice {0} FarAttackSkillSound2 ", characterVoiceId)))
            {
                data = false;
            }

            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.FarAttackSkillSound3, string.Format("CharacterVoice {0} FarAttackSkillSound3 ", characterVoiceId)))
            {
                data = false;
            }

            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.FarAttackSkillSound4, string.Format("CharacterVoice {0} FarAttackSkillSound4 ", characterVoiceId)))
            {
                data = false;
            }

            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.FarAttackSkillSound5, string.Format("CharacterVoice {0} FarAttackSkillSound5 ", characterVoiceId)))
            {
                data = false;
            }

            // Hit sounds, slots one to five. The context string must keep the id placeholder so
            // each report points back to its row.
            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.HitSound1, string.Format("CharacterVoice {0} HitSound1 ", characterVoiceId)))
            {
                data = false;
            }

            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.HitSound2, string.Format("CharacterVoice {0} HitSound2 ", characterVoiceId)))
            {
                data = false;
            }

            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.HitSound3, string.Format("CharacterVoice {0} HitSound3 ", characterVoiceId)))
            {
                data = false;
            }

            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.HitSound4, string.Format("CharacterVoice {0} HitSound4 ", characterVoiceId)))
            {
                data = false;
            }

            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.HitSound5, string.Format("CharacterVoice {0} HitSound5 ", characterVoiceId)))
            {
                data = false;
            }

            // Near attack skill sounds, slots one to five.
            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.NearAttackSkillSound1, string.Format("CharacterVoice {0} NearAttackSkillSound1 ", characterVoiceId)))
            {
                data = false;
            }

            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.NearAttackSkillSound2, string.Format("CharacterVoice {0} NearAttackSkillSound2 ", characterVoiceId)))
            {
                data = false;
            }

            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.NearAttackSkillSound3, string.Format("CharacterVoice {0} NearAttackSkillSound3 ", characterVoiceId)))
            {
                data = false;
            }

            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.NearAttackSkillSound4, string.Format("CharacterVoice {0} NearAttackSkillSound4 ", characterVoiceId)))
            {
                data = false;
            }

            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.NearAttackSkillSound5, string.Format("CharacterVoice {0} NearAttackSkillSound5 ", characterVoiceId)))
            {
                data = false;
            }

            // Shout sounds, slots one to five, the last group checked for each row.
            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.ShoutSound1, string.Format("CharacterVoice {0} ShoutSound1 ", characterVoiceId)))
            {
                data = false;
            }

            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.ShoutSound2, string.Format("CharacterVoice {0} ShoutSound2 ", characterVoiceId)))
            {
                data = false;
            }

            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.ShoutSound3, string.Format("CharacterVoice {0} ShoutSound3 ", characterVoiceId)))
            {
                data = false;
            }

            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.ShoutSound4, string.Format("CharacterVoice {0} ShoutSound4 ", characterVoiceId)))
            {
                data = false;
            }

            if (!SingletonFactory<EditorHelper>.Ins().CheckVerifySoundPath(characterVoiceData.ShoutSound5, string.Format("CharacterVoice {0} ShoutSound5 ", characterVoiceId)))
            {
                data = false;
            }

        }
        // True only if all thirty-five checks passed for every row. An empty voice table leaves it
        // true.
        return data;
    }
}
