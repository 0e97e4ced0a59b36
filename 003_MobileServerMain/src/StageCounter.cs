/*
 * Shows one sprite per stage in a UIGrid, switching sprites to the clear-or-current image as
 * stages advance.
 */
using UnityEngine;

[RequireComponent(typeof(UIGrid))]
public class StageCounter : MMBehavior {
    const string NORMAL_STAGE_SPRITE_NAME = "stagecheck01";
    const string CLEAR_OR_CURRENT_STAGE_SPRITE_NAME = "stagecheck02";
    
    UIGrid mGrid;
    public int CurrentStage;

    void Awake() {
        mGrid = Unity3dHelper.Component<UIGrid>(gameObject);
        
        foreach (var stageSprite in mGrid.GetComponentsInChildren<UISprite>()) {
            stageSprite.spriteName = NORMAL_STAGE_SPRITE_NAME;
        }
    }
    
    public void SetTotalStageCount(int count) {   
        var i = 1;
        // Inactive sprites are included here, so the first count children are shown and the rest
        // hidden; with 5 children and a count of 3, the last 2 are hidden.
        foreach (var stageSprite in mGrid.GetComponentsInChildren<UISprite>(true)) {
            Unity3dHelper.SetVisible(stageSprite, i++ <= count);
        }        
        mGrid.Reposition();
    }
    
    public void SetStageIncrease() {
        var startIndex = 1;
        ++CurrentStage;
        // Only active sprites are walked, so hidden ones are skipped; starting from 0, the first
        // call marks only the first sprite with stagecheck02.
        foreach (var stageSprite in mGrid.GetComponentsInChildren<UISprite>()) {
            stageSprite.spriteName = startIndex++ <= CurrentStage ? 
                    CLEAR_OR_CURRENT_STAGE_SPRITE_NAME :
                    NORMAL_STAGE_SPRITE_NAME;            
            stageSprite.MakePixelPerfect();
        }
        mGrid.Reposition();
    }    
}
