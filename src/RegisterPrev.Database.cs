using System;
using UnityEngine;

public partial class RegisterPrev
{
    /// <summary>
    /// The licence server's address. It is asked with the name, the key and the device id and
    /// answers one integer: 0 = valid and now bound to this device, n > 0 = last run on another PC
    /// n days ago, -1 = invalid, -2 = deactivated.
    /// </summary>
    public string DatabaseLink = string.Empty;
    
    /// <summary>
    /// The online key check. oStart is true for the check of the stored data at start-up, false
    /// when OK is pressed. Without an answer a stored activation of this machine stands at
    /// start-up only.
    /// </summary>
    public virtual void  CheckRegKeyDatabase(bool oStart)
    {
        global::UnityEngine.WWW q = null;
        RegisterPrev.regOK = false;
        RegisterPrev.regOKBAK = false;
        this.DeviceIDOK = true;
        this.oNoInternetConnection = false;
        this.iLastRunID = -99;
        if (((RegisterPrev.Username.Length == 0) || (RegisterPrev.RegKey.Length == 0))) {
            return ;
        }
        
        this.sUniqueIdentifier = global::UnityEngine.SystemInfo.deviceUniqueIdentifier;
        q = new global::UnityEngine.WWW(this.DatabaseLink + "?name=" + global::System.Uri.EscapeDataString(RegisterPrev.Username) + "&key=" + global::System.Uri.EscapeDataString(RegisterPrev.RegKey) + "&device=" + global::System.Uri.EscapeDataString(this.sUniqueIdentifier));
        do
        {
        }
        while ((!q.isDone));
        if (string.IsNullOrEmpty(q.error)) {
            // An answer that is no integer counts as invalid.
            if (!int.TryParse(q.text.Trim(), out this.iLastRunID)) {
                this.iLastRunID = -1;
            }
            
            if ((this.iLastRunID == 0)) {
                RegisterPrev.regOK = true;
                global::PlayerSecurePrefs.SetString("sDeviceID", this.sUniqueIdentifier);
                global::PlayerSecurePrefs.SetInt("LastRunID", this.iLastRunID);
            }
            
        }
        else {
            this.oNoInternetConnection = true;
            if ((oStart && global::PlayerSecurePrefs.HasKey("sDeviceID"))) {
                if ((global::PlayerSecurePrefs.GetString("sDeviceID") == this.sUniqueIdentifier)) {
                    RegisterPrev.regOK = true;
                }
                else {
                    this.DeviceIDOK = false;
                }
                
            }
            
        }
        
        RegisterPrev.regOKBAK = RegisterPrev.regOK;
    }
}
