/*
 * Holds the settings for a kill combo: the kill count that triggers it, the currency it pays out
 * and the localized notification to show. Every warning getter returns null, which reports no
 * problem; each is virtual, so a subclass may override it to return a message.
 */
using System;
using Telravo.Serialized;
using UnityEngine;

namespace Defense.Core.Assets
{
    [Serializable]
    public class KIllsComboAsset : Scriptable
    {
        /// <summary>
        /// Kill threshold for the combo; nothing here bounds it, so zero or negative values are
        /// kept as entered.
        /// </summary>
        [Tooltip("Kills count to Combo")]
        public int killsToCombo;
        /// <summary>
        /// Currency granted for the combo, stored without any range check.
        /// </summary>
        [Tooltip("Currency reward")]
        public int currency;

        /// <summary>
        /// No getter here checks that this is assigned.
        /// </summary>
        [Tooltip("Notification")]
        public StringLocalizationAsset notificationTag;
        public virtual string GetReservedWarningA()
        {
		        return null;
        }
		
	    public virtual string GetReservedWarningB()
		{
		    return null;
		}


		public virtual string GetReservedWarningC()
		{
		    return null;
		}


		public virtual string GetReservedWarningD()
		{
		    return null;
		}


		public virtual string GetReservedWarningE()
		{
		    return null;
		}


		public virtual string GetReservedWarningF()
		{
		    return null;
		}

		public virtual string GetReservedWarningG()
		{
		    return null;
		}

		public virtual string GetReservedWarningH()
		{
		    return null;
		}


		public virtual string GetReservedWarningI()
		{
		    return null;
		}


		public virtual string GetReservedWarningJ()
		{
		    return null;
		}


		public virtual string GetReservedWarningK()
		{
		    return null;
		}


		/// <summary>
		/// This shares its name with a KeyAsset check that fires when diamondCount &lt;= 0, but
		/// this class has no diamond field and returns null unconditionally.
		/// </summary>
		public virtual string GetEndLevelWarning()
		{
		    return null;
		}
	    public virtual string GetReservedWarningL()
	    {
		    return null;
	    }

	    public virtual string GetReservedWarningM()
		{
		    return null;
		}
		public virtual string GetReservedWarningN()
		{
			
		    return null;
		}

		
		public virtual string GetReservedWarningO()
		{
		    return null;
		}

		
		public virtual string GetReservedWarningP()
		{
		    return null;
		}

		
		public virtual string GetReservedWarningQ()
		{
		    return null;
		}


		public virtual string GetDiamondCountWarning()
		{
		    return null;
		}


		public virtual string GetTargetWarning()
		{
		    return null;
		}


		public virtual string GetReservedWarningR()
		{
		    return null;
		}


		public virtual string GetReservedWarningS()
		{
		    return null;
		}


		public virtual string GetTutorialLevelWarning()
		{
		    return null;
		}



		public virtual string GetReservedWarningT()
		{
		    return null;
		}

		
		public virtual string GetReservedWarningU()
		{
		    return null;
		}
    }
}
