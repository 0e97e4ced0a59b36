/*
 * Rebuilds each image-text viewer row's script id list from the image-text viewer script table,
 * matching script rows to viewers by ViewId.
 */
using System.Collections.Generic;
using System.Linq;
public static class DataVerifierImageTextViewer
{
    public static bool CheckImageTextViewScriptIds()
    {
        var data = true;
        foreach (var iter in SingletonFactory<DataSheet>.Ins().GetImageTextViewerDictionary())
        {
            var imageTextViewerData = iter.Value;
            // Clearing first means the list holds only ids from the current script table, not ids
            // left over from an earlier call.
            imageTextViewerData.ImageTextViewScriptIdList.Clear();
            if (imageTextViewerData.ImageTextViewScriptIdList.Empty())
            {
                AddScriptIds(imageTextViewerData.ViewId, ref imageTextViewerData.ImageTextViewScriptIdList);
            }
            else
            {
                DebugLogHelper.LogWarning(string.Format("ImageTextViewScriptIdList is not empty {0]",imageTextViewerData.ViewId));
            }
        }
        return data;
    }

    /// <summary>
    /// Passes the key of each script row whose ViewId equals viewId to AddListVal, then sorts the
    /// list ascending.
    /// </summary>
    private static void AddScriptIds(int viewId, ref List<int> scriptIdList)
    {
        foreach (var iter in SingletonFactory<DataSheet>.Ins().GetImageTextViewerScriptDictionary()
            .Where(val => val.Value.ViewId == viewId))
        {
            scriptIdList.AddListVal(iter.Key);
        }
        scriptIdList.Sort();
    }

}
