using System.Collections.Generic;

/// <summary>
/// Texts and rewards of the maps, from the MapData sheet.
/// </summary>
public static class MapDataHelper
{
    // "Green hills 1-3": the area's name, then the area and map numbers.
    public static string GetMapName(DataSheet.MapData mapData)
    {
        DataSheet.StrSheet_Area area = SingletonFactory<DataSheet>.Ins().GetStrSheet_Area(mapData.AreaNumber);
        string number = string.Format("{0}-{1}", mapData.AreaNumber, mapData.MapNumber);
        return area != null && !string.IsNullOrEmpty(area.AreaDispName) ? area.AreaDispName + " " + number : number;
    }

    // The first drop of the map's first clear reward, null when the map gives none.
    public static DataSheet.DropBox GetOneTimeClearDropBox(int mapId)
    {
        DataSheet.FirstClearDungeon firstClear = SingletonFactory<DataSheet>.Ins().GetFirstClearDungeon(mapId);
        if (firstClear == null)
        {
            return null;
        }
        List<DataSheet.DropBox> dropBoxList = SingletonFactory<DataSheet>.Ins().GetDropBox(firstClear.RewardDropBoxId1);
        return dropBoxList == null || dropBoxList.Count == 0 ? null : dropBoxList[0];
    }
}
