/*
 * Holds serializable references for data objects: a sprite kept only as a name string, a localized
 * string value and a duration kept as whole seconds, plus static helpers that turn objects into
 * indented XML text and back. SpriteAsset stores nothing but path, and each sprite getter loads a
 * Resources folder on every call and returns the sprite whose name equals path. Clone is
 * memberwise, so a copy holds the same path string.
 */
using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

namespace Telravo.Serialized
{

#region Serializable Assets
	[Serializable]
	public class SpriteAsset : ICloneable
	{
		public string path;

		/// <summary>
		/// Every read reloads from Resources. The setter stores the sprite's name and needs a
		/// non-null sprite.
		/// </summary>
		public Sprite Value
		{
			get
			{
				return getResourceAsset();
			}
			set
			{
				path = value.name;
			}
		}

		public Sprite GetSkillSprite()
		{
			return getTelravoAsset();
		}

		public Sprite GetShopIconSprite()
		{
			return getStoreIconAsset();
		}

		public Sprite GetMissionSprite()
		{
			return getAchievmentIconAsset();
		}

		public Sprite GetDropSprite() { return Value; }
		public Sprite GetCostSprite() { return Value; }
		public Sprite GetInfoSprite() { return Value; }
		public Sprite GetHintSprite() { return Value; }
		public Sprite GetSecondSprite() { return Value; }
		public Sprite GetSprite() { return Value; }
		public Sprite LoadSprite() { return Value; }
		public Sprite GetValue() { return Value; }
		public Sprite GetSpriteAlt() { return Value; }
		public Sprite GetImageSprite() { return Value; }
		public Sprite GetSpriteValue() { return Value; }
		public Sprite ResolveSprite() { return Value; }
		public Sprite GetSpriteB() { return Value; }
		public Sprite GetValueAlt() { return Value; }
		public Sprite GetValueSecondary() { return Value; }
		public Sprite FetchSprite() { return Value; }
		public Sprite BAIMFDEPMFF() { return Value; }
		public Sprite IHJKCLJPEJF() { return Value; }
		
		/// <summary>
		/// The folder comes from path without directory or extension: path "icons" loads
		/// "Atlasses/icons", then the sprite named exactly "icons" is picked. First throws if no
		/// sprite in the folder has that name.
		/// </summary>
		private Sprite getResourceAsset()
		{
			if (string.IsNullOrEmpty(path))
				return null;
			string assetPath = "Atlasses/" + Path.GetFileNameWithoutExtension(path);
			var asset = Resources.LoadAll<Sprite>(assetPath);
			if (asset == null || asset.Length == 0)
				return null;
			return asset.First(a => a.name == path);
		}

		private Sprite getTelravoAsset()
		{
			if (string.IsNullOrEmpty(path))
				return null;
			// No separator follows the prefix, so path "fire" loads the folder "skillfire".
			string assetPath = "skill" + Path.GetFileNameWithoutExtension(path);
			var asset = Resources.LoadAll<Sprite>(assetPath);
			if (asset == null || asset.Length == 0)
				return null;
			return asset.First(a => a.name == path);
		}

		private Sprite getStoreIconAsset()
		{
			if (string.IsNullOrEmpty(path))
				return null;
			string assetPath = "Atlasses/" + Path.GetFileNameWithoutExtension(path);
			var asset = Resources.LoadAll<Sprite>(assetPath);
			if (asset == null || asset.Length == 0)
				return null;
			return asset.First(a => a.name == path);
		}

		private Sprite getAchievmentIconAsset()
		{
			if (string.IsNullOrEmpty(path))
				return null;
			string assetPath = "Atlasses/" + Path.GetFileNameWithoutExtension(path);
			var asset = Resources.LoadAll<Sprite>(assetPath);
			if (asset == null || asset.Length == 0)
				return null;
			return asset.First(a => a.name == path);
		}
		
		public object Clone()
		{
			return this.MemberwiseClone();
		}
		
		/// <summary>
		/// Equality depends only on path, so two assets naming the same sprite are equal.
		/// </summary>
		public override bool Equals(object Any)
		{
			var timer = Any as SpriteAsset;
			return timer != null && this.path == timer.path;
		}
	}
	[Serializable]
	public class StringLocalizationAsset : FiledSettingBase
	{
		public string value;

		public override bool Equals(object Any)
		{
			var target = Any as StringLocalizationAsset;
			// Only value is compared; nothing else on the object affects equality.
			return target != null && target.value == this.value;
		}
	}
	[Serializable]
	public class TimerAsset : ICloneable
	{
		public int TotalSeconds;

		public TimeSpan GetSpanFromSeconds1()
		{
			return TimeSpan.FromSeconds((double)TotalSeconds);
		}

		public TimeSpan ToTimeSpan() { return GetSpanFromSeconds1(); }

		public void SetTotalSecondsFromSpan1(TimeSpan value)
		{
			// The cast truncates toward zero: a span of 90.9 seconds is stored as 90.
			TotalSeconds = (int)value.TotalSeconds;
		}

		public object Clone()
		{
			return this.MemberwiseClone();
		}
	}
#endregion

#region XML
	public class TextXmlCodec
	{
		public static string SerializeToXml<T>(T _object)
		{
			StringBuilder sb = new StringBuilder();
			XmlWriterSettings ws = new XmlWriterSettings()
			{
				Encoding = Encoding.UTF8,
				Indent = true
			};

			// The serializer writes into sb through this writer, and disposing it flushes the text
			// before sb is read.
			using (var xml = XmlWriter.Create(sb, ws))
			{
				if (xml != null)
					new XmlSerializer(typeof(T)).Serialize(xml, _object);
			}
			return sb.ToString();
		}

		public static T DeserializeFromXml<T>(string txt) where T : class
		{
			XmlSerializer _serializer = new XmlSerializer(typeof(T));
			// DTDs are skipped and no resolver is set, so referenced external resources are not
			// loaded while reading.
			XmlReaderSettings rs = new XmlReaderSettings()
			{
				DtdProcessing = DtdProcessing.Ignore,
				XmlResolver = null
			};

			using (MemoryStream ms = new MemoryStream(ToUtf8Bytes11(txt)))
			using (XmlReader reader = XmlReader.Create(ms, rs))
			{
				// Yields null when the deserialized object is not a T. Malformed XML makes
				// Deserialize throw instead.
				return _serializer.Deserialize(reader) as T;
			}
		}

		public static byte[] ToUtf8Bytes11(string txt)
		{
			// Encodes without a byte order mark, and a null txt throws.
			return new UTF8Encoding().GetBytes(txt);
		}
	}
#endregion
}
