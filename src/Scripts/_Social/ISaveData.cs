namespace Defense._Social
{
    /// <summary>Save data that the cloud save sends and receives as one string (StorageManager).</summary>
    public interface ISaveData
    {
        string ToJsonString();

        void MergeFromJson(string dataStr);

        /// <summary>The whole save as a string, to upload.</summary>
        string SaveToString()
        {
            // Default interface bodies (C# 8) forward to the JSON pair, so an implementer writes
            // only those two methods.
            return ToJsonString();
        }

        /// <summary>Merges a downloaded save into the local one.</summary>
        void LoadFromString(string dataStr)
        {
            MergeFromJson(dataStr);
        }
    }
}
