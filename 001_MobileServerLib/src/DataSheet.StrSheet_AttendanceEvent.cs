/*
 * Looks up attendance events and their display strings by attendance id, and merges string-sheet
 * XML rows into those events. ParseStrSheet_AttendanceEvent reads one node, copies its title,
 * reward name and reward description onto the AttendanceEvent already stored under the same id,
 * then keeps the string row in its own dictionary. The AttendanceEvent dictionary must be filled
 * before string rows are parsed, because rows whose id is not there are logged and dropped.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

public partial class DataSheet : SingletonFactory<DataSheet>
{
    public AttendanceEvent GetAttendanceEvent(int attendanceId)
    {
        // Stays null when the id has no entry, so callers must check the result.
        AttendanceEvent returnValue = null;
        this.mAttendanceEventDictionary.TryGetValue(attendanceId, out returnValue);
        
        return returnValue;
    }

    public AttendanceEvent GetAttendanceEventOrNotNull(int attendanceId)
    {
        // On a miss this returns a new empty AttendanceEvent that is not added to the dictionary,
        // so changes made to it are not kept.
        return GetAttendanceEvent (attendanceId) ?? new AttendanceEvent ();
    }

    // Dictionary
    public Dictionary<int, AttendanceEvent> GetAttendanceEventDictionary()
    {
        // Returns the dictionary field itself, so callers that change it change what every lookup
        // sees.
        return this.mAttendanceEventDictionary;        
    }
    public void ParseStrSheet_AttendanceEvent(XmlNode node)
    {
        // Nodes with any other element name are ignored, so this can be called on every child of a
        // sheet.
        if (node == null || node.Name != "StrSheet_AttendanceEvent") return;

        try
        {
            
            string attendanceId = GetNodeFieldValue (node, "attendanceId" , string.Empty);            
            
            // The constant's length is always above zero, so this skips, without logging, any node
            // whose attendanceId is missing or empty.
            if("attendanceId".Length > 0 && attendanceId.Length < 1) 
                return;
            
            StrSheet_AttendanceEvent data = new StrSheet_AttendanceEvent();


            data.AttendanceId = attendanceId.ToInt32(0);                        
            data.AttendanceWindowTitle = GetNodeFieldValue (node, "attendanceWindowTitle" , string.Empty); 
            
            // Rows are merged only onto events already loaded; an unknown id is logged and the
            // whole row is dropped before anything is written.
            if (!this.mAttendanceEventDictionary.ContainsKey(data.AttendanceId))
            {
                ExceptionLog.LogString("[StrSheet_AttendanceEvent] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString("attendanceId has invalid key:" + data.AttendanceId + Environment.NewLine + Environment.NewLine);
                return;
            }
            
            // Writes into the stored AttendanceEvent object, so the text is visible through
            // GetAttendanceEvent at once.
            this.mAttendanceEventDictionary[data.AttendanceId].AttendanceWindowTitle = data.AttendanceWindowTitle; 
            
            
            data.AttendanceRewardDispName = GetNodeFieldValue (node, "attendanceRewardDispName" , string.Empty); 
            
            // The key is the same one checked above, so once the first check passes this one and
            // the next pass too.
            if (!this.mAttendanceEventDictionary.ContainsKey(data.AttendanceId))
            {
                ExceptionLog.LogString("[StrSheet_AttendanceEvent] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString("attendanceId has invalid key:" + data.AttendanceId + Environment.NewLine + Environment.NewLine);
                return;
            }
            
            this.mAttendanceEventDictionary[data.AttendanceId].AttendanceRewardDispName = data.AttendanceRewardDispName; 
            
            
            data.AttendanceRewardDescription = GetNodeFieldValue (node, "attendanceRewardDescription" , string.Empty); 
            
            if (!this.mAttendanceEventDictionary.ContainsKey(data.AttendanceId))
            {
                ExceptionLog.LogString("[StrSheet_AttendanceEvent] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString("attendanceId has invalid key:" + data.AttendanceId + Environment.NewLine + Environment.NewLine);
                return;
            }
            
            this.mAttendanceEventDictionary[data.AttendanceId].AttendanceRewardDescription = data.AttendanceRewardDescription; 
            
            
            // A repeated id is only logged; the row still goes to AddVal. The event's strings have
            // already been overwritten by this later row.
            if (this.mStrSheet_AttendanceEventDictionary.ContainsKey(data.AttendanceId))
            {
                ExceptionLog.LogString("[StrSheet_AttendanceEvent] FILE HAS ERROR!!!!!!!!!!!!!!!!!!!!!! " + Environment.NewLine);
                ExceptionLog.LogString("attendanceId has duplicated key:" + data.AttendanceId + Environment.NewLine + Environment.NewLine);
            }
            this.mStrSheet_AttendanceEventDictionary.AddVal (data.AttendanceId, data);
            
        }
        catch (Exception e)
        {
            // Any exception is logged and the node skipped, but fields copied onto the event
            // before the failure stay.
            ExceptionLog.Log(e);
        }
    }
    public StrSheet_AttendanceEvent GetStrSheet_AttendanceEvent(int attendanceId)
    {
        StrSheet_AttendanceEvent returnValue = null;
        this.mStrSheet_AttendanceEventDictionary.TryGetValue(attendanceId, out returnValue);
        
        return returnValue;
    }

    public StrSheet_AttendanceEvent GetStrSheet_AttendanceEventOrNotNull(int attendanceId)
    {
        // As with GetAttendanceEventOrNotNull, a miss yields a new empty instance that is not
        // stored.
        return GetStrSheet_AttendanceEvent (attendanceId) ?? new StrSheet_AttendanceEvent ();
    }

    // Dictionary
    public Dictionary<int, StrSheet_AttendanceEvent> GetStrSheet_AttendanceEventDictionary()
    {
        return this.mStrSheet_AttendanceEventDictionary;        
    }
}
