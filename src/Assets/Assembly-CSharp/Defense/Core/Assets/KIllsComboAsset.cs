using System;
using Telravo.Serialized;
using UnityEngine;

namespace Defense.Core.Assets
{
    [Serializable]
    public class KIllsComboAsset : Scriptable
    {
        [Tooltip("Kills count to Combo")]
        public int killsToCombo;
        [Tooltip("Currency reward")]
        public int currency;

        [Tooltip("Notification")]
        public StringLocalizationAsset notificationTag;
        public override string GetReservedWarningA()
        {
		        return null;
        }
		
	    public override string GetReservedWarningB()
		{
		    return null;
		}


		public override string GetReservedWarningC()
		{
		    return null;
		}


		public override string GetReservedWarningD()
		{
		    return null;
		}


		public override string GetReservedWarningE()
		{
		    return null;
		}


		public override string GetReservedWarningF()
		{
		    return null;
		}

		public override string GetReservedWarningG()
		{
		    return null;
		}

		public override string GetReservedWarningH()
		{
		    return null;
		}


		public override string GetReservedWarningI()
		{
		    return null;
		}


		public override string GetReservedWarningJ()
		{
		    return null;
		}


		public override string GetReservedWarningK()
		{
		    return null;
		}


		public override string GetEndLevelWarning()
		{
		    return null;
		}
	    public override string GetReservedWarningL()
	    {
		    return null;
	    }

	    public override string GetReservedWarningM()
		{
		    return null;
		}
		public override string GetReservedWarningN()
		{
			
		    return null;
		}

		
		public override string GetReservedWarningO()
		{
		    return null;
		}

		
		public override string GetReservedWarningP()
		{
		    return null;
		}

		
		public override string GetReservedWarningQ()
		{
		    return null;
		}


		public override string GetDiamondCountWarning()
		{
		    return null;
		}


		public override string GetTargetWarning()
		{
		    return null;
		}


		public override string GetReservedWarningR()
		{
		    return null;
		}


		public override string GetReservedWarningS()
		{
		    return null;
		}


		public override string GetTutorialLevelWarning()
		{
		    return null;
		}



		public override string GetReservedWarningT()
		{
		    return null;
		}

		
		public override string GetReservedWarningU()
		{
		    return null;
		}
    }
}
