/*
 * Checks every UI label that EditorHelper finds. Each label must have a UILabelToLocalize
 * component, and unless that component opts out of localization, its GetDisplayString must return
 * non-empty text.
 */
using UnityEngine;

public static class DataVerifierLabelLocalize
{
    public static bool CheckVerifierLabelLocalize()
    {
        var result = true;
        var allLabelPaths = SingletonFactory<EditorHelper>.Ins().GetAllUILabel();
        foreach (var iter in allLabelPaths)
        {
            var label = iter.Key;
            var path = iter.Value;
            var labelToLocalize = label.GetComponent<UILabelToLocalize>();
            // A label without the component fails the check and skips the remaining tests for that
            // label.
            if (labelToLocalize == null)
            {
                DebugLogHelper.LogError(string.Format("{0} Label is Not Has labelToLocalize Comp", NGUITools.GetHierarchy(label.gameObject)));
                result = false;
                continue;
            }
            if (labelToLocalize.IsNotUseLocalize)
                continue;

            var displayString = labelToLocalize.GetDisplayString();
            // The log includes the localize key and the display string sheet flag, so it shows
            // which lookup settings produced the empty text.
            if (string.IsNullOrEmpty(displayString))
            {
                DebugLogHelper.LogError(
                    string.Format("{0} Label Has Empty DisplayString. Used Key {1} IsUseDisplayStringSheet {2}",
                        NGUITools.GetHierarchy(label.gameObject), labelToLocalize.localizeKey, labelToLocalize.IsUseDisplayStringSheet));
                result = false;
                continue;
            }
        }

        return result;
    }
}
