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
}
