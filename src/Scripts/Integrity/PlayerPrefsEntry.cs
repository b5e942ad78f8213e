/*
 * Pairs a PlayerPrefs key with a value whose runtime type picks the storage method.
 */
namespace Telravo
{
  public class PlayerPrefsEntry
  {
    public string Key;

    public object Value;

    public PlayerPrefsEntry(string key, object value)
    {
      this.Key = key;
      this.Value = value;
    }
  }
}
