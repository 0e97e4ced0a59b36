using System.Xml.Serialization;
using UnityEngine;

[System.Serializable]
public partial class DataSheet : SingletonFactory<DataSheet>
{
}
