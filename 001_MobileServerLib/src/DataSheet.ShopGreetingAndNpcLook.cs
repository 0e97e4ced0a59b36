/*
 * Turns spreadsheet rows in XML form into lookup tables for shop greetings, their localized text,
 * NPC expression and sound entries, and loading-screen images, all held in dictionaries on the
 * shared DataSheet instance. Each Parse method receives one row node, ignores nodes of the wrong
 * name or with an empty key field, builds a record, logs bad enum text or repeated keys, and
 * stores the record under its key. The localized greeting parser writes into the greeting table as
 * well, so it has to run after the base greeting rows are loaded. Each table then has a nullable
 * getter, a getter that never returns null, and an accessor for the whole dictionary.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public partial class DataSheet : SingletonFactory<DataSheet>
{
   // SHOP_GREETING_SHEET
   /// <summary>
   /// Reads one greeting row into mShopGreetingDictionary, keyed by shopGreetingId. Nodes with any
   /// other name are ignored.
   /// </summary>
   public void ParseShopGreeting( XmlNode node )
   {
      // A null node or a node of any other name returns before anything is read, so rows from
      // other sheets can be passed in safely.
      if( node == null || node.Name != "ShopGreeting" ) return;

      try {
         // カラムからデータ一列を取得して、構造体データに変換
         string temptext = GetNodeFieldValue( node, "shopGreetingId", string.Empty );
         // The literal's length is always above zero, so this reduces to one rule: a row whose
         // shopGreetingId field is empty is skipped silently, with no log entry.
         if( "shopGreetingId".Length > 0 && temptext.Length < 1 ) return;
      
         ShopGreeting tempData = new ShopGreeting();
      // The id is read a second time here instead of reusing temptext; both reads return the same
      // field.
      tempData.ShopGreetingId = GetNodeFieldValue( node, "shopGreetingId", string.Empty ).ToInt32(0);
      // ToUpper lets sheet values match regardless of case, so "e_shop_enter" selects
      // E_SHOP_ENTER.
      switch( GetNodeFieldValue( node, "greetingType", string.Empty ).ToUpper() )
      {
      case "E_SHOP_ENTER"                     : tempData.GreetingType = E_SHOPGREETING_TYPE.E_SHOP_ENTER; break;
      case "E_SHOP_AFTER_BUY"                 : tempData.GreetingType = E_SHOPGREETING_TYPE.E_SHOP_AFTER_BUY; break;
      // An unknown type is logged but the row is still stored, with GreetingType left at whatever
      // a new ShopGreeting starts with; an empty cell leaves that same value without any log
      // entry.
      default :
          if( GetNodeFieldValue( node, "greetingType", string.Empty ).Length > 0 ) {
               ExceptionLog.LogString( "ShopGreeting invalid colType: E_SHOPGREETING_TYPE : " +
               GetNodeFieldValue( node, "greetingType", string.Empty ) + Environment.NewLine );
          }
          break;
      }
      // Matched the same way as greetingType. The text is mapped onto the enum that keys the
      // NpcLookAndSound table, which ties each greeting to one expression and sound entry.
      switch( GetNodeFieldValue( node, "npcLookAndSound", string.Empty ).ToUpper() )
      {
      case "NONE"                             : tempData.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.NONE; break;
      case "E_ARIN_ANGRY"                     : tempData.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_ANGRY; break;
      case "E_ARIN_BIG_SMILE"                 : tempData.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_BIG_SMILE; break;
      case "E_ARIN_DECIDE"                    : tempData.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_DECIDE; break;
      case "E_ARIN_DEFAULT"                   : tempData.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_DEFAULT; break;
      case "E_ARIN_HELP"                      : tempData.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_HELP; break;
      case "E_ARIN_SMILE"                     : tempData.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_SMILE; break;
      case "E_ARIN_SUPRISE"                   : tempData.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_SUPRISE; break;
      case "E_ARIN_TEASE"                     : tempData.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_TEASE; break;
      case "E_ARIN_CRY"                       : tempData.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_CRY; break;
      case "E_ARIN_WORRY"                     : tempData.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_ARIN_WORRY; break;
      case "E_CATHERINE_ANGRY"                : tempData.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_CATHERINE_ANGRY; break;
      case "E_CATHERINE_BIG_SMILE"            : tempData.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_CATHERINE_BIG_SMILE; break;
      case "E_CATHERINE_NORMAL"               : tempData.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_CATHERINE_NORMAL; break;
      case "E_CATHERINE_DEFAULT"              : tempData.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_CATHERINE_DEFAULT; break;
      case "E_CATHERINE_SMILE"                : tempData.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_CATHERINE_SMILE; break;
      case "E_CATHERINE_TEASE"                : tempData.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_CATHERINE_TEASE; break;
      case "E_CATHERINE_WORRY"                : tempData.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_CATHERINE_WORRY; break;
      case "E_POPORI_CRY"                     : tempData.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_POPORI_CRY; break;
      case "E_POPORI_DEFAULT"                 : tempData.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_POPORI_DEFAULT; break;
      case "E_POPORI_UGLY"                    : tempData.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_POPORI_UGLY; break;
      case "E_POPORI_SAD"                     : tempData.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_POPORI_SAD; break;
      case "E_POPORI_HAPPY"                   : tempData.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_POPORI_HAPPY; break;
      case "E_MINISTER_BEFORE_DEFAULT"        : tempData.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_MINISTER_BEFORE_DEFAULT; break;
      case "E_MINISTER_BEFORE_EVIL"           : tempData.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_MINISTER_BEFORE_EVIL; break;
      case "E_MINISTER_AFTER_DEFAULT"         : tempData.NpcLookAndSound = E_NPC_LOOK_AND_SOUND.E_MINISTER_AFTER_DEFAULT; break;
      default :
          // As with greetingType, only non-empty unknown text is logged, and the row is kept
          // either way.
          if( GetNodeFieldValue( node, "npcLookAndSound", string.Empty ).Length > 0 ) {
               ExceptionLog.LogString( "ShopGreeting invalid colType: E_NPC_LOOK_AND_SOUND : " +
               GetNodeFieldValue( node, "npcLookAndSound", string.Empty ) + Environment.NewLine );
          }
          break;
      }
      // This text may be replaced later by ParseStrSheet_ShopGreeting for the same id.
      tempData.DispScript = GetNodeFieldValue( node, "dispScript", string.Empty );
      tempData.VoiceSound = GetNodeFieldValue( node, "voiceSound", string.Empty );
      // Unlike SoundVolume in the NpcLookAndSound rows, this volume gets 0 rather than 50 as the
      // ToInt32 argument.
      tempData.VoiceVolume = GetNodeFieldValue( node, "voiceVolume", string.Empty ).ToInt32(0);

         // 主キー設定
         if( mShopGreetingDictionary.ContainsKey( tempData.ShopGreetingId ) )
         {
            ExceptionLog.LogString( "[ShopGreeting] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine );
            ExceptionLog.LogString( "shopGreetingId has duplicated key:" + tempData.ShopGreetingId + Environment.NewLine + Environment.NewLine );
         }
         // A repeated key is only logged; AddVal is still called with it, and what happens to the
         // earlier entry depends on AddVal. Storing comes last, so a row that throws earlier never
         // reaches the table.
         mShopGreetingDictionary.AddVal( tempData.ShopGreetingId, tempData );
      }
      catch( Exception ex ) {
         // Any exception drops only the current row after logging, so one bad row does not stop
         // the rows after it from loading.
         ExceptionLog.Log( ex );
      }
   }
   public ShopGreeting GetShopGreeting( int shopGreetingId )
   {
      // TryGetValue leaves val null on a miss, so callers must check for null.
      ShopGreeting val = null;
      mShopGreetingDictionary.TryGetValue( shopGreetingId, out val );
      return val;
   }
   public ShopGreeting GetShopGreetingOrNotNull( int shopGreetingId )
   {
      // On a miss a fresh empty ShopGreeting is built on each call and not stored, so changes to
      // it are not kept in the table.
      return GetShopGreeting( shopGreetingId ) ?? new ShopGreeting();
   }
   public Dictionary< int, ShopGreeting > GetShopGreetingDictionary()
   {
      // Returns the live dictionary, not a copy; changes made by a caller affect every later
      // lookup.
      return mShopGreetingDictionary;
   }
   // STR_SHEET_SHOP_GREETING_SHEET
   /// <summary>
   /// Reads one localized greeting row. It depends on ParseShopGreeting having filled
   /// mShopGreetingDictionary first.
   /// </summary>
   public void ParseStrSheet_ShopGreeting( XmlNode node )
   {
      if( node == null || node.Name != "StrSheet_ShopGreeting" ) return;

      try {
         // カラムからデータ一列を取得して、構造体データに変換
         string temptext = GetNodeFieldValue( node, "shopGreetingId", string.Empty );
         // Same rule as in ParseShopGreeting: an empty id skips the row without logging.
         if( "shopGreetingId".Length > 0 && temptext.Length < 1 ) return;
      
         StrSheet_ShopGreeting tempData = new StrSheet_ShopGreeting();
      tempData.ShopGreetingId = GetNodeFieldValue( node, "shopGreetingId", string.Empty ).ToInt32(0);
      tempData.DispScript = GetNodeFieldValue( node, "dispScript", string.Empty );

         // 主キー確認
         if( !mShopGreetingDictionary.ContainsKey( tempData.ShopGreetingId ) )
         {
            // A localized row whose id has no base greeting is logged and dropped, so neither
            // table receives it.
            ExceptionLog.LogString( "[StrSheet_ShopGreeting] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine );
            ExceptionLog.LogString( "shopGreetingId has invalid key:" + tempData.ShopGreetingId + Environment.NewLine + Environment.NewLine );
            return ;
         }
         // Copies the localized text onto the stored greeting, replacing the dispScript read by
         // ParseShopGreeting even when the new text is empty. For example, if greeting 5 was
         // loaded with "Hi" and this row for id 5 carries "Bonjour", GetShopGreeting(5).DispScript
         // then returns "Bonjour". This write happens before the repeat check below, so a second
         // row for the same id overwrites the text again.
         mShopGreetingDictionary[ tempData.ShopGreetingId ].DispScript = tempData.DispScript;

         // 主キー設定
         if( mStrSheet_ShopGreetingDictionary.ContainsKey( tempData.ShopGreetingId ) )
         {
            ExceptionLog.LogString( "[StrSheet_ShopGreeting] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine );
            ExceptionLog.LogString( "shopGreetingId has duplicated key:" + tempData.ShopGreetingId + Environment.NewLine + Environment.NewLine );
         }
         // Also stores the localized row in its own table, so the text can be read from either the
         // greeting or this table.
         mStrSheet_ShopGreetingDictionary.AddVal( tempData.ShopGreetingId, tempData );
      }
      catch( Exception ex ) {
         ExceptionLog.Log( ex );
      }
   }
   /// <summary>
   /// Returns null when no localized row was stored for the id, including rows that were dropped
   /// because their base greeting was missing.
   /// </summary>
   public StrSheet_ShopGreeting GetStrSheet_ShopGreeting( int shopGreetingId )
   {
      StrSheet_ShopGreeting val = null;
      mStrSheet_ShopGreetingDictionary.TryGetValue( shopGreetingId, out val );
      return val;
   }
   public StrSheet_ShopGreeting GetStrSheet_ShopGreetingOrNotNull( int shopGreetingId )
   {
      // The fallback object is new on each miss and is not added to the table.
      return GetStrSheet_ShopGreeting( shopGreetingId ) ?? new StrSheet_ShopGreeting();
   }
   public Dictionary< int, StrSheet_ShopGreeting > GetStrSheet_ShopGreetingDictionary()
   {
      return mStrSheet_ShopGreetingDictionary;
   }
   // NPC_LOOKSUND_SHEET
   /// <summary>
   /// Reads one expression and sound row, keyed by its enum type.
   /// </summary>
   public void ParseNpcLookAndSound( XmlNode node )
   {
      if( node == null || node.Name != "NpcLookAndSound" ) return;

      try {
         // カラムからデータ一列を取得して、構造体データに変換
         string temptext = GetNodeFieldValue( node, "npcLookAndSoundType", string.Empty );
         // The key here is the enum text itself, so an empty cell skips the row without logging.
         if( "npcLookAndSoundType".Length > 0 && temptext.Length < 1 ) return;
      
         NpcLookAndSound tempData = new NpcLookAndSound();
      // Uses the same case-insensitive names as the npcLookAndSound column of greetings, which
      // lets a greeting's NpcLookAndSound value be used directly as the key for this table.
      switch( GetNodeFieldValue( node, "npcLookAndSoundType", string.Empty ).ToUpper() )
      {
      case "NONE"                             : tempData.NpcLookAndSoundType = E_NPC_LOOK_AND_SOUND.NONE; break;
      case "E_ARIN_ANGRY"                     : tempData.NpcLookAndSoundType = E_NPC_LOOK_AND_SOUND.E_ARIN_ANGRY; break;
      case "E_ARIN_BIG_SMILE"                 : tempData.NpcLookAndSoundType = E_NPC_LOOK_AND_SOUND.E_ARIN_BIG_SMILE; break;
      case "E_ARIN_DECIDE"                    : tempData.NpcLookAndSoundType = E_NPC_LOOK_AND_SOUND.E_ARIN_DECIDE; break;
      case "E_ARIN_DEFAULT"                   : tempData.NpcLookAndSoundType = E_NPC_LOOK_AND_SOUND.E_ARIN_DEFAULT; break;
      case "E_ARIN_HELP"                      : tempData.NpcLookAndSoundType = E_NPC_LOOK_AND_SOUND.E_ARIN_HELP; break;
      case "E_ARIN_SMILE"                     : tempData.NpcLookAndSoundType = E_NPC_LOOK_AND_SOUND.E_ARIN_SMILE; break;
      case "E_ARIN_SUPRISE"                   : tempData.NpcLookAndSoundType = E_NPC_LOOK_AND_SOUND.E_ARIN_SUPRISE; break;
      case "E_ARIN_TEASE"                     : tempData.NpcLookAndSoundType = E_NPC_LOOK_AND_SOUND.E_ARIN_TEASE; break;
      case "E_ARIN_CRY"                       : tempData.NpcLookAndSoundType = E_NPC_LOOK_AND_SOUND.E_ARIN_CRY; break;
      case "E_ARIN_WORRY"                     : tempData.NpcLookAndSoundType = E_NPC_LOOK_AND_SOUND.E_ARIN_WORRY; break;
      case "E_CATHERINE_ANGRY"                : tempData.NpcLookAndSoundType = E_NPC_LOOK_AND_SOUND.E_CATHERINE_ANGRY; break;
      case "E_CATHERINE_BIG_SMILE"            : tempData.NpcLookAndSoundType = E_NPC_LOOK_AND_SOUND.E_CATHERINE_BIG_SMILE; break;
      case "E_CATHERINE_NORMAL"               : tempData.NpcLookAndSoundType = E_NPC_LOOK_AND_SOUND.E_CATHERINE_NORMAL; break;
      case "E_CATHERINE_DEFAULT"              : tempData.NpcLookAndSoundType = E_NPC_LOOK_AND_SOUND.E_CATHERINE_DEFAULT; break;
      case "E_CATHERINE_SMILE"                : tempData.NpcLookAndSoundType = E_NPC_LOOK_AND_SOUND.E_CATHERINE_SMILE; break;
      case "E_CATHERINE_TEASE"                : tempData.NpcLookAndSoundType = E_NPC_LOOK_AND_SOUND.E_CATHERINE_TEASE; break;
      case "E_CATHERINE_WORRY"                : tempData.NpcLookAndSoundType = E_NPC_LOOK_AND_SOUND.E_CATHERINE_WORRY; break;
      case "E_POPORI_CRY"                     : tempData.NpcLookAndSoundType = E_NPC_LOOK_AND_SOUND.E_POPORI_CRY; break;
      case "E_POPORI_DEFAULT"                 : tempData.NpcLookAndSoundType = E_NPC_LOOK_AND_SOUND.E_POPORI_DEFAULT; break;
      case "E_POPORI_UGLY"                    : tempData.NpcLookAndSoundType = E_NPC_LOOK_AND_SOUND.E_POPORI_UGLY; break;
      case "E_POPORI_SAD"                     : tempData.NpcLookAndSoundType = E_NPC_LOOK_AND_SOUND.E_POPORI_SAD; break;
      case "E_POPORI_HAPPY"                   : tempData.NpcLookAndSoundType = E_NPC_LOOK_AND_SOUND.E_POPORI_HAPPY; break;
      case "E_MINISTER_BEFORE_DEFAULT"        : tempData.NpcLookAndSoundType = E_NPC_LOOK_AND_SOUND.E_MINISTER_BEFORE_DEFAULT; break;
      case "E_MINISTER_BEFORE_EVIL"           : tempData.NpcLookAndSoundType = E_NPC_LOOK_AND_SOUND.E_MINISTER_BEFORE_EVIL; break;
      case "E_MINISTER_AFTER_DEFAULT"         : tempData.NpcLookAndSoundType = E_NPC_LOOK_AND_SOUND.E_MINISTER_AFTER_DEFAULT; break;
      // Unknown type text is logged, and the row is still stored under the enum value a new
      // NpcLookAndSound starts with. Several bad rows therefore land on that same key and also
      // trigger the duplicate-key log below.
      default :
          if( GetNodeFieldValue( node, "npcLookAndSoundType", string.Empty ).Length > 0 ) {
               ExceptionLog.LogString( "NpcLookAndSound invalid colType: E_NPC_LOOK_AND_SOUND : " +
               GetNodeFieldValue( node, "npcLookAndSoundType", string.Empty ) + Environment.NewLine );
          }
          break;
      }
      tempData.NpcPrefabPath = GetNodeFieldValue( node, "npcPrefabPath", string.Empty );
      // This is the only field in this code whose fallback argument is a non-empty string,
      // "default".
      tempData.NpcStateSpritePrefix = GetNodeFieldValue( node, "npcStateSpritePrefix", "default" );
      tempData.NpcAnimClipPath = GetNodeFieldValue( node, "npcAnimClipPath", string.Empty );
      tempData.NpcSoundPath = GetNodeFieldValue( node, "npcSoundPath", string.Empty );
      // 50 is passed to ToInt32 here, where every other numeric field in this code passes 0.
      tempData.SoundVolume = GetNodeFieldValue( node, "soundVolume", string.Empty ).ToInt32(50);

         // 主キー設定
         if( mNpcLookAndSoundDictionary.ContainsKey( tempData.NpcLookAndSoundType ) )
         {
            ExceptionLog.LogString( "[NpcLookAndSound] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine );
            ExceptionLog.LogString( "npcLookAndSoundType has duplicated key:" + tempData.NpcLookAndSoundType + Environment.NewLine + Environment.NewLine );
         }
         // Rows are keyed by enum value, so each expression has at most one intended row; repeats
         // are logged before AddVal.
         mNpcLookAndSoundDictionary.AddVal( tempData.NpcLookAndSoundType, tempData );
      }
      catch( Exception ex ) {
         ExceptionLog.Log( ex );
      }
   }
   /// <summary>
   /// Usually called with the NpcLookAndSound value of a ShopGreeting. Returns null when no row was
   /// loaded for that value.
   /// </summary>
   public NpcLookAndSound GetNpcLookAndSound( E_NPC_LOOK_AND_SOUND npcLookAndSoundType )
   {
      NpcLookAndSound val = null;
      mNpcLookAndSoundDictionary.TryGetValue( npcLookAndSoundType, out val );
      return val;
   }
   public NpcLookAndSound GetNpcLookAndSoundOrNotNull( E_NPC_LOOK_AND_SOUND npcLookAndSoundType )
   {
      // Callers that cannot handle null get a new, unstored NpcLookAndSound with its starting
      // field values.
      return GetNpcLookAndSound( npcLookAndSoundType ) ?? new NpcLookAndSound();
   }
   public Dictionary< E_NPC_LOOK_AND_SOUND, NpcLookAndSound > GetNpcLookAndSoundDictionary()
   {
      // The live table is returned, so callers can both read it and change it.
      return mNpcLookAndSoundDictionary;
   }
   // LOADING_TEXTURE_SHEET
   /// <summary>
   /// Reads one loading-screen image row, keyed by textureId.
   /// </summary>
   public void ParseLoadingTexture( XmlNode node )
   {
      if( node == null || node.Name != "LoadingTexture" ) return;

      try {
         // カラムからデータ一列を取得して、構造体データに変換
         string temptext = GetNodeFieldValue( node, "textureId", string.Empty );
         // A row with an empty textureId is skipped silently.
         if( "textureId".Length > 0 && temptext.Length < 1 ) return;
      
         LoadingTexture tempData = new LoadingTexture();
      // The key is parsed to an int. Two rows whose ids both convert to the same value collide and
      // hit the duplicate log below.
      tempData.TextureId = GetNodeFieldValue( node, "textureId", string.Empty ).ToInt32(0);
      tempData.TexturePath = GetNodeFieldValue( node, "texturePath", string.Empty );

         // 主キー設定
         if( mLoadingTextureDictionary.ContainsKey( tempData.TextureId ) )
         {
            ExceptionLog.LogString( "[LoadingTexture] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine );
            ExceptionLog.LogString( "textureId has duplicated key:" + tempData.TextureId + Environment.NewLine + Environment.NewLine );
         }
         // As in the other tables, a repeated id is logged and then still passed to AddVal.
         mLoadingTextureDictionary.AddVal( tempData.TextureId, tempData );
      }
      catch( Exception ex ) {
         ExceptionLog.Log( ex );
      }
   }
   /// <summary>
   /// Returns null for an id that was never loaded.
   /// </summary>
   public LoadingTexture GetLoadingTexture( int textureId )
   {
      LoadingTexture val = null;
      mLoadingTextureDictionary.TryGetValue( textureId, out val );
      return val;
   }
   public LoadingTexture GetLoadingTextureOrNotNull( int textureId )
   {
      // Builds a new empty LoadingTexture on each miss, so its TexturePath is whatever a new
      // object holds, not a path from the sheet.
      return GetLoadingTexture( textureId ) ?? new LoadingTexture();
   }
   public Dictionary< int, LoadingTexture > GetLoadingTextureDictionary()
   {
      return mLoadingTextureDictionary;
   }
}
