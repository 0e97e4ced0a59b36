/*
 * Unity component that writes a sample person to two files under the persistent data path and
 * reads them back. One file uses a hand-written binary layout and the other is XML. Start must run
 * first because it builds both paths. SerializePerson must have created the files before
 * Deserialize opens them, otherwise FileMode.Open and StreamReader throw.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Xml.Serialization;

public class SerializationTest : MonoBehaviour {
    string filePath;
    string xmlfilePath;

	// Use this for initialization
	void Start () {
        filePath = Application.persistentDataPath + "/serializeTest.txt";
        xmlfilePath = Application.persistentDataPath + "/serializeTest.xml";
        DebugLogHelper.Log("persistenPath : " + filePath);
    }

    /// <summary>
    /// Waits for the end of the current frame, then reads and logs both files. The binary result
    /// always shows age 0 because that layout stores no age.
    /// </summary>
    IEnumerator Deserialize() {
        yield return new WaitForEndOfFrame();

        var p = DeserializePerson();
        DebugLogHelper.Log("binary Dserialize : " + p.ToString());

        var xP = DeserializePersonXml();
        DebugLogHelper.Log("xml Deserialize : " + xP.ToString());
    }

    void SerializePerson() {
        var p = new Serial.Person();
        p.Name = "테스트";
        p.Age = 28;
        p.Height = 100;
        DebugLogHelper.Log("Serialize : " + p.ToString());

        using (var file = new System.IO.FileStream(filePath, System.IO.FileMode.Create))
        using (var writer = new System.IO.BinaryWriter(file)) {
            // The layout is a bool flag, then the name (empty when null), then Height as Int32.
            // DeserializePerson reads the same fields in the same order; Age is not written.
            writer.Write(p.Name != null);
            writer.Write(p.Name ?? string.Empty);
            writer.Write(p.Height);
        }

        var xmlP = new Serial.XmlPerson();
        xmlP.Name = p.Name;
        xmlP.Age = p.Age;
        xmlP.Height = p.Height;
        XmlSerializer xmlSerial = new XmlSerializer(typeof(Serial.XmlPerson));
        using (var xmlFile = new System.IO.StreamWriter(this.xmlfilePath)) {
            xmlSerial.Serialize(xmlFile, xmlP);
        }
    }

    Serial.Person DeserializePerson() {

        Serial.Person p;
        using (var file = new System.IO.FileStream(filePath, System.IO.FileMode.Open))
        using (var reader = new System.IO.BinaryReader(file)) {
            p = new Serial.Person();
            var hasName = reader.ReadBoolean();
            var name = reader.ReadString();
            // The flag restores a null name, which the stored empty string alone could not tell
            // apart from "".
            p.Name = hasName ? name : null;
            p.Height = reader.ReadInt32();
        }
        return p;
    }

    Serial.XmlPerson DeserializePersonXml() {
        Serial.XmlPerson p;
        XmlSerializer xmlSerial = new XmlSerializer(typeof(Serial.XmlPerson));
        var readerSettings = new System.Xml.XmlReaderSettings();
        // With DTDs prohibited and no resolver, the reader rejects document type declarations and
        // fetches no external resources while parsing.
        readerSettings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
        readerSettings.XmlResolver = null;
        using (var xmlFile = new System.IO.StreamReader(xmlfilePath))
        using (var xmlReader = System.Xml.XmlReader.Create(xmlFile, readerSettings)) {
            p = (Serial.XmlPerson)xmlSerial.Deserialize(xmlReader);
        }

        return p;
    }

    /// <summary>
    /// Drops the last segment of the persistent data path and appends filename, so "/a/b/files"
    /// with "x.txt" gives "/a/b/x.txt". If the path has no '/', LastIndexOf returns -1 and
    /// Substring throws.
    /// </summary>
    string pathForDocumentsFile(string filename) {
        string path = Application.persistentDataPath;
        path = path.Substring(0, path.LastIndexOf('/'));
        return System.IO.Path.Combine(path, filename);
    }


    // Update is called once per frame
    void Update () {
        
	}
}
