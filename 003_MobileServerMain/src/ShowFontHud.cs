/*
 * Queues floating battle texts shown over this object and releases them at a paced rate.
 * AddShowFontData drops everything when the admin option to show fonts is off. Otherwise it sorts
 * damage and critical damage into one queue and all other types into another. Each Update drains
 * at most one entry per queue, each queue on its own timer. ProcessShowFontData turns an entry
 * into either a pooled FloatingText prefab or a newly built atlas sprite parented under this
 * transform.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ShowFontHud : MMBehavior {
    float damageFontTime;
    float notDamageFontTime;
    
    private Queue<ShowFontData> mNotDamageFontDataQueue = new Queue<ShowFontData>();
    private Queue<ShowFontData> mDamageFontDataQueue = new Queue<ShowFontData>();
    /// <summary>
    /// Local position given to every text placed under this transform: 30 units up and -5 on z.
    /// </summary>
    private static Vector3 BASIC_LOCAL_POSITION = new Vector3(0, 30f, -5);
    
    private Transform mTrans;
    
    void Awake() {
        mTrans = transform;
    }
    
    public void AddShowFontData(ShowFontData fontData) {
        //- Option Add
        if(!SingletonFactory<AdminOption>.Ins().IsShowFont) {
            return;
        }
        
        if (fontData.FontType == ShowFontData.E_SHOW_FONT_TYPE.DAMAGE_FONT 
            || fontData.FontType == ShowFontData.E_SHOW_FONT_TYPE.CRITICAL_DAMAGE_FONT) {
            mDamageFontDataQueue.EnqueueVal(fontData);
        }else { 
            mNotDamageFontDataQueue.EnqueueVal(fontData);
        }
    }
    
    void Update() {
        if(!ThisGameObjectIsAlive()) return;
        
        ProcessDamageFont();
        
        ProcessNotDamageFontData();
    }
    
    // 같은 폰트가 연속으로 뜰시에 발생하는 문제점을 예방하기 위해
    // 데미지 폰트의 경우 큐삽입 -> Delay -> 폰트처리의 순으로 이벤트를 이루고 있다.
    void ProcessDamageFont() {
        // The timer keeps counting down even while the queue is empty, so after a quiet spell the
        // next entry shows on the following frame instead of waiting a full delay. Example: with a
        // delay of 0.2 and three damage entries queued together, they appear at about 0, 0.2 and
        // 0.4 seconds.
        damageFontTime -= UnitySingletonPersistent<TickManager>.Ins().deltaTime;
        if (damageFontTime  >= 0)	{
            return;
        }
        
        if (mDamageFontDataQueue.Count == 0) {
            return;
        }
        
        ShowFontData damageFontData = mDamageFontDataQueue.DequeueVal();
        ProcessShowFontData(damageFontData);
        
        // The delay restarts only after something has been shown.
        damageFontTime = BattleConfig.Ins.DamageFontDelayTime;
    }
    
    // 데미지 폰트가 아닌 경우 큐에 쌓이자마자 바로 폰트 처리
    // 단, 첫호출 이벤트가 너무 무시되지 않도록 일종의 딜레이를 주고 있다.
    void ProcessNotDamageFontData() {
        notDamageFontTime -= UnitySingletonPersistent<TickManager>.Ins().deltaTime;
        if (notDamageFontTime  >= 0)	{
            return;
        }
        
        if (mNotDamageFontDataQueue.Count == 0) {
            return;
        }
        
        ShowFontData damageFontData = mNotDamageFontDataQueue.DequeueVal();
        ProcessShowFontData(damageFontData);
        
        // Uses its own configured delay, so the two queues are paced independently.
        notDamageFontTime = BattleConfig.Ins.NotDamageFontDelayTime;
    }



    void ProcessShowFontData(ShowFontData showFontData) {
        switch (showFontData.FontType)
        {
        case ShowFontData.E_SHOW_FONT_TYPE.COUNTER_ATTACK_FONT:
            ShowSpriteAndFloatText("battle_counterAttack");            
            break;
        case ShowFontData.E_SHOW_FONT_TYPE.LEVEL_UP_FONT:
            ShowSpriteAndFloatText("battle_levelup");
            break;
        case ShowFontData.E_SHOW_FONT_TYPE.CRITICAL_DAMAGE_FONT:
            // Critical hits always animate and always flag the text as critical, whatever
            // IsUseAnimation holds.
            GameObject battleCriticalFontObject = LoadResourceFromGameObjectPool(showFontData.PrefabPath);
            SetFontComponent(battleCriticalFontObject.Component<FloatingText>(), showFontData.ShowMessage, true, true);
            break;
        case ShowFontData.E_SHOW_FONT_TYPE.NORMAL_FONT_WITH_COLOR:
            GameObject battleFontObject = LoadResourceFromGameObjectPool(showFontData.PrefabPath);
            SetFontComponentWithColor(battleFontObject.Component<FloatingText>(), showFontData.ShowMessage, showFontData.IsUseAnimation, showFontData.FontColor);
            break;
        case ShowFontData.E_SHOW_FONT_TYPE.NORMAL_FONT_NO_COLOR:
        default:
            GameObject battleFontGameObject = LoadResourceFromGameObjectPool(showFontData.PrefabPath);
            SetFontComponent(battleFontGameObject.Component<FloatingText>(), showFontData.ShowMessage, showFontData.IsUseAnimation);
            break;
        }
    }

    void SetFontComponentWithColor(FloatingText floatingText, string text, bool isOnAnimation, Color textColor) {
        if (floatingText == null) {
            return;
        }
        
        // The colour is applied after the shared setup, which passes false for the critical flag.
        SetFontComponent(floatingText, text, isOnAnimation, false);
        
        if (floatingText != null) {
            floatingText.TextColor = textColor;
        }       
    }
    
    FloatingText SetFontComponent(FloatingText floatingText, string text, bool isOnAnimation, bool IsCricialAttack = false) {
        if (floatingText == null) {
            return null;
        }
        
        var floatText = floatingText;
        floatText.Text = text;
        floatText.SetOnAnimation(isOnAnimation);
        floatText.SetCriticalAttack(IsCricialAttack);
        
        // 폰트 스케일의 값을 유지(Scale값이 부모것을 따르게 되는것은 매우 치명적단점)
        var gameObjectFontScale = floatText.transform.localScale;
        floatText.transform.parent = mTrans;
        floatText.transform.localPosition = BASIC_LOCAL_POSITION;
        floatText.transform.localScale = gameObjectFontScale;
        
        // 폰트 위치 정하기, 현재 폰트 애니메이션의 펑션은 지원하지 않으니 고려해서 랜덤하게 생성하도록한다.
        if (isOnAnimation) {
            // Only animated texts get a random offset, within ±BattleTextRandomPosX on x and
            // ±BattleTextRandomPosY on y from config; z stays 0.
            floatText.RandomVector = new Vector3(Random.Range(-BattleConfig.Ins.BattleTextRandomPosX, BattleConfig.Ins.BattleTextRandomPosX), 
                                         Random.Range(-BattleConfig.Ins.BattleTextRandomPosY, BattleConfig.Ins.BattleTextRandomPosY), 
                                         0);
        }
        
        return floatText;
    }
    
    void ShowSpriteAndFloatText(string spriteName) {
        if (string.IsNullOrEmpty(spriteName))  {
            return;
        }
        
        UIAtlas atlas = AtlasConfig.Ins.inGameAtlas;
        if (atlas == null) {
            return;
        }
        
        // Unlike the other types, this object is built new each time rather than taken from the
        // pool, and it starts at unit scale.
        GameObject spriteAndFloatObject = new GameObject();
        spriteAndFloatObject.transform.parent = mTrans;
        spriteAndFloatObject.transform.localScale = Vector3.one;
        spriteAndFloatObject.transform.localPosition = BASIC_LOCAL_POSITION;
        
        UISprite font = NGUITools.AddSprite(spriteAndFloatObject, atlas, spriteName);
        font.MakePixelPerfect();
        
        // Animation is switched off on this FloatingText, so the sprite stays in place.
        var floatText = spriteAndFloatObject.Component<FloatingText>();
        floatText.SetOnAnimation(false);

        font.gameObject.SetActive(true);
    }
}
