/*
 * Keeps two persisted yes/no flags for a level-up panel: one for the hello window and one for the
 * bye window, both serialized so Unity can store them. Many read-only members return one flag or
 * the other. Each mutator sets one flag to true or false and then calls one of several save
 * methods inherited from LevelUpObject. The constructor passes the storage manager, the games
 * asset cast to Scriptable, null and a key decrypted from embedded bytes up to the base class.
 */
using Telravo;
using Telravo.LevelUp;
using Telravo.Serialized;
using Telravo.Soomla;
using UnityEngine;
using Defense.Core.Assets;


namespace Defense.LevelUp
{
	public class LevelUpPanel : LevelUpObject
	{
	    /// <summary>
	    /// Read by IsHelloWindowShown and every internal bool getter below; written by the hello
	    /// mutators.
	    /// </summary>
	    [SerializeField] private bool showHelloyWindows;

	    [SerializeField] private bool showByeWindows;
        
	    /// <summary>
	    /// The games asset is cast to Scriptable before reaching the base, so a GamesAsset that
	    /// does not convert to Scriptable throws here.
	    /// </summary>
	    public LevelUpPanel(StorageManager storageManager, GamesAsset gamesAsset) :  base(storageManager, (Scriptable) gamesAsset, null, DecryptedLiteralKey)
	    {
	    }

	    /// <summary>
	    /// Static, so it is initialized before any instance constructor runs and is ready when the
	    /// constructor passes it to the base.
	    /// </summary>
	    public static readonly string DecryptedLiteralKey =  LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{17,125,108,177,189,108,241,70,115,202,206,100,141,61,213,192,56,154,142,110,167,11,166,225,72,65,251,64,34,129,29,147,107,137,176,229,155,125,157,183,187,172,126,149,175,7,223,139,195,237,94,239,235,60,43,198,245,210,153,54,188,231,139,61,203,239,119,31,87,124,187,234,226,174,150,205,197,80,5,107,138,156,17,25,112,228,217,208,83,153,245,226,245,34,105,184,206,131,17,12,102,142,42,106,70,57,129,203,67,139,218,67,203,141,133,140,1,235,134,7,225,161,53,152,176,87,86,199}, true);

	    /// <summary>
	    /// One static event shared by every LevelUpPanel instance.
	    /// </summary>
	    public static NoArgEvent SharedState = new NoArgEvent();
	   
	    public bool IsByeWindowShown { get { return showByeWindows; } }

	    internal bool IsHelloWindowShown { get { return showHelloyWindows; } }

	    /// <summary>
	    /// This and every public bool method through GetStoredJson return showByeWindows unchanged
	    /// and have no side effects.
	    /// </summary>
	    public bool IsByeWindowVisible()
	    {
	        return showByeWindows;
	    }

	    public bool IsByeWindowOpen()
	    {
	        return showByeWindows;
	    }

	    public bool QueueDeferredEventCopy()
	    {
	        return showByeWindows;
	    }

	    public bool IsByeWindowDisplayed()
	    {
	        return showByeWindows;
	    }

	    public bool CaptureSnapshot()
	    {
	        return showByeWindows;
	    }

	    public bool GetNewFlag()
	    {
	        return showByeWindows;
	    }

	    public bool GetStoredText()
	    {
	        return showByeWindows;
	    }

	    public bool IsByeWindowLive()
	    {
	        return showByeWindows;
	    }

	    public bool GetStoredJson()
	    {
	        return showByeWindows;
	    }

	    /// <summary>
	    /// This and every internal bool method through IsHelloWindowLive return showHelloyWindows
	    /// unchanged.
	    /// </summary>
	    internal bool SaveToCache()
	    {
	        return showHelloyWindows;
	    }

	    internal bool RemoveLoadEvent()
	    {
	        return showHelloyWindows;
	    }

	    internal bool IsHelloWindowActive()
	    {
	        return showHelloyWindows;
	    }

	    internal bool GetNewState()
	    {
	        return showHelloyWindows;
	    }

	    internal bool IsHelloWindowOn()
	    {
	        return showHelloyWindows;
	    }

	    internal bool IsHelloWindowLive()
	    {
	        return showHelloyWindows;
	    }
	   
	    /// <summary>
	    /// Each mutator assigns its flag before calling a save method, so the save runs with the
	    /// new value.
	    /// </summary>
	    public void ResetHelloWindow() 
	    {
	        showHelloyWindows = false;
            SaveToLocalCache();
	    }
       
	    public void ReapplyNew()
	    {
	        showHelloyWindows = true;
	        SaveToCurrent();
	    }
		
	    public void RevealByeWindow()
	    {
	        showByeWindows = true;
	        SaveToNew();
	    }

	    /// <summary>
	    /// OnPostSave and GetGateHandle both set the bye flag to true and call
	    /// SaveToPersistedValue.
	    /// </summary>
	    public void OnPostSave()
	    {
	        showByeWindows = true;
	        SaveToPersistedValue();
        }
		
	    public void GetGateHandle()
	    {
	        showByeWindows = true;
	        SaveToPersistedValue();
        }
       
	    /// <summary>
	    /// Clears the bye flag despite its getter-style name.
	    /// </summary>
	    public void GetPersistedValue()
	    {
	        showByeWindows = false;
	        SaveToPersistedValue();
        }

	    public void OnPostLoad()
	    {
	        showByeWindows = false;
	        SaveToSource();
        }

	    public void OnDatabaseLost()
	    {
	        showByeWindows = false;
	        SaveToPersisted();
	    }

	    public void GetCachedValue()
	    {
	        showHelloyWindows = false;
	        SaveToLocal();
        }


        /// <summary>
        /// Clears the hello flag and calls SaveToStorage.
        /// </summary>
        public void OnValidate()
	    {
	        showHelloyWindows = false;
	        SaveToStorage();
        }

	    public void QueueDeferredEvent()
	    {
	        showByeWindows = false;
	        SaveToLocal();
	    }

	    public void CloseByeWindow()
	    {
	        showByeWindows = false;
	        SaveToCurrent();
        }

	    public void ShowHelloWindow()
	    {
	        showHelloyWindows = true;
	        SaveToLocalCache();
        }
		
	    public void OpenHelloWindow()
	    {
	        showHelloyWindows = true;
	        SaveToNew();
	    }

	    /// <summary>
	    /// Clears the hello flag and calls SaveToSource, the same save call OnPostLoad uses for the
	    /// bye flag.
	    /// </summary>
	    public void MarkNotNew()
	    {
	        showHelloyWindows = false;
	        SaveToSource();
	    }
    }
}
