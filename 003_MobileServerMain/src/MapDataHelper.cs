using System.Collections.Generic;

/// <summary>
/// Texts and rewards of the maps, from the MapData sheet.
/// </summary>
public static class MapDataHelper
{
    // "Green hills 1-3": the area's name, then the area and map numbers.
    public static string GetMapName(this DataSheet.MapData mapData)
    {
        DataSheet.StrSheet_Area area = SingletonFactory<DataSheet>.Ins().GetStrSheet_Area(mapData.AreaNumber);
        string number = string.Format("{0}-{1}", mapData.AreaNumber, mapData.MapNumber);
        return area != null && !string.IsNullOrEmpty(area.AreaDispName) ? area.AreaDispName + " " + number : number;
    }

    // The first drop of the box the map gives on its first clear, null when it gives none.
    public static DataSheet.DropBox GetOneTimeClearDropBox(int mapId)
    {
        DataSheet.MapData mapData = SingletonFactory<DataSheet>.Ins().GetMapData(mapId);
        if (mapData == null)
        {
            return null;
        }
        List<DataSheet.DropBox> dropBoxList = SingletonFactory<DataSheet>.Ins().GetDropBox(mapData.OneTimeClearDropBoxId);
        return dropBoxList == null || dropBoxList.Count == 0 ? null : dropBoxList[0];
    }
}
