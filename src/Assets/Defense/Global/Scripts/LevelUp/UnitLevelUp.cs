/*
 * Keeps a saved list of unlocked unit strings for a unit level-up record. The list backs several
 * read-only accessors. Many Contains* predicates test one string taken from a UnitAsset against
 * it. The internal Register* methods run a private Add* helper over a batch of units and then call
 * one of the base save methods. The list is changed in memory for the whole batch and saved once
 * at the end, so an exception partway through a batch skips the save.
 */
using System.Collections.Generic;
using LiteralDecryptor;
using Defense.Core.Assets;
using Telravo;
using Telravo.Soomla;
using Telravo.LevelUp;
using Telravo.Serialized;
using UnityEngine;
namespace Defense.LevelUp
{
    public class UnitLevelUp : LevelUpObject
    {
		/// <summary>
		/// Fixed key passed as the last base constructor argument; it is computed once, when the
		/// type is first initialized, and shared by every instance.
		/// </summary>
		public static readonly string UnitLevelUpKey = Decrypt.DecryptLiteral ( new byte[] { 0x58, 0xEA, 0x01, 0x76, 0xB7, 0xA1, 0x24, 0x6D, 0x81, 0x3E, 0x05, 0x23, 0x69, 0x08, 0x89, 0x4C, 0x4B, 0x98, 0xE1, 0x3B, 0x9B, 0x3C, 0xFE, 0x80, 0x67, 0x7E, 0xB1, 0x49, 0x3A, 0x18, 0x64, 0xFF, 0xAB, 0xF8, 0x20, 0x11, 0xC3, 0x43, 0xD9, 0x53, 0xA0, 0xD0, 0xDF, 0x27, 0xA2, 0x6E, 0x9D, 0x89, 0x76, 0x5C, 0xDD, 0xD0, 0x37, 0x8F, 0x8D, 0xE5, 0x08, 0x82, 0x50, 0x6E, 0x4B, 0x01, 0xBE, 0x2D, 0xB5, 0x3D, 0x25, 0x4A, 0x3A, 0xFE, 0xA7, 0xAE, 0xF8, 0xDE, 0xF1, 0xD7, 0x43, 0xAC, 0x07, 0x87, 0x11, 0x24, 0xAA, 0x6F, 0x8F, 0xF4, 0x18, 0x10, 0xAC, 0x9E, 0xB9, 0x1C, 0xBF, 0x38, 0xF2, 0x04, 0xEE, 0x6D, 0xF5, 0x03, 0xE3, 0x2A, 0x56, 0x4E, 0x7D, 0x51, 0xAB, 0xFB, 0xD2, 0x28, 0x66, 0x4A, 0x07, 0x4D, 0xD2, 0x69, 0xC6, 0x56, 0xF6, 0xC5, 0x79, 0x09, 0x93, 0x9E, 0xBD, 0xE9, 0x24, 0x33 }, true );
		/// <summary>
		/// Static, so one event is shared by every UnitLevelUp instance rather than each record
		/// having its own.
		/// </summary>
		public static NoArgEvent Defaults = new NoArgEvent ( );
		/// <summary>
		/// Passes null as the third base argument and the class-wide key as the fourth, so every
		/// instance is built against the same key.
		/// </summary>
		public UnitLevelUp ( StorageManager storage, GamesAsset asset ) : base ( storage, asset, null, UnitLevelUpKey ) { }
		/// <summary>
		/// Serialized by Unity through SerializeField. Every member below dereferences it without a
		/// null check, so it must be non-null before any of them is called.
		/// </summary>
		[SerializeField] private List<string> list;
		/// <summary>
		/// This accessor and the five after it all return the same list reference, not a copy, so a
		/// caller that adds to or removes from the result changes the state that the next save
		/// writes.
		/// </summary>
		public List<string> UnlockedIds => list;
		public List<string> JFFDDAFCBJL ( ) => list;
		public List<string> GetUnlockedIdList ( ) => list;
		public List<string> PBGOLBOAEBP ( ) => list;
		public List<string> GetUnitIdList ( ) => list;
		public List<string> UnlockedIdList => list;
		/// <summary>
		/// Each predicate takes one string from the unit and runs a linear List.Contains scan with
		/// ordinal string equality. Several predicates read the same unit accessor and so always
		/// agree with each other. A null unit throws NullReferenceException.
		/// </summary>
		public bool ContainsUnitTag ( UnitAsset unit ) => list.Contains ( unit.JKPLNDJDLEF ( ) );
		public bool ContainsUnitId ( UnitAsset unit ) => list.Contains ( unit.id );
		public bool ContainsUnitIcon ( UnitAsset unit ) => list.Contains ( unit.GetIdKey ( ) );
		public bool ContainsUnitSortKey ( UnitAsset unit ) => list.Contains ( unit.GetUnitIdCode ( ) );
		public bool ContainsUnitAssetKeyAlt ( UnitAsset unit ) => list.Contains ( unit.GetUnitIdString ( ) );
		public bool ContainsUnitAsset ( UnitAsset unit ) => list.Contains ( unit.KAMCCKDCOAP ( ) );
		public bool ContainsUnitByName ( UnitAsset unit ) => list.Contains ( unit.PBGOLBOAEBP ( ) );
		public bool ContainsUnitCategory ( UnitAsset unit ) => list.Contains ( unit.JFFDDAFCBJL ( ) );
		public bool ContainsUnitLevelKey ( UnitAsset unit ) => list.Contains ( unit.GetIdEntry ( ) );
		public bool ContainsUnitKeyAlt ( UnitAsset unit ) => list.Contains ( unit.GetUnitIdString ( ) );
		public bool ContainsUnitSlot ( UnitAsset unit ) => list.Contains ( unit.IHJKCLJPEJF ( ) );
		public bool ContainsUnitAssetKey ( UnitAsset unit ) => list.Contains ( unit.GetUnitIdString ( ) );
		public bool ContainsUnitGroup ( UnitAsset unit ) => list.Contains ( unit.IHJKCLJPEJF ( ) );
		public bool ContainsUnitIconAlt ( UnitAsset unit ) => list.Contains ( unit.IHJKCLJPEJF ( ) );
		public bool ContainsUnitCode ( UnitAsset unit ) => list.Contains ( unit.GetUnitIdString ( ) );
		public bool ContainsUnitIdCheck ( UnitAsset unit ) => list.Contains ( unit.id ) ;
		public bool ContainsUnitDescriptor ( UnitAsset unit ) => list.Contains ( unit.GetUnitIdCode ( ) ) ;
		public bool ContainsUnitByLevel ( UnitAsset unit ) => list.Contains ( unit.IHJKCLJPEJF ( ) ) ;
		public bool ContainsUnitBadge ( UnitAsset unit ) => list.Contains ( unit.KDJGOALCBJF ( ) ) ;
		public bool ContainsUnitPrice ( UnitAsset unit ) => list.Contains ( unit.GetUnitIdAlias ( ) ) ;
		public bool ContainsUnitTagAlt ( UnitAsset unit ) => list.Contains ( unit.GetUnitIdValue ( ) ) ;
		public bool ContainsUnit ( UnitAsset unit ) => list.Contains ( unit.MJBOKKKHCBB ( ) ) ;
		public bool ContainsUnitAltKey ( UnitAsset unit ) => list.Contains ( unit.BAIMFDEPMFF ( ) ) ;
		public bool ContainsUnitByCode ( UnitAsset unit ) => list.Contains ( unit.IHJKCLJPEJF ( ) ) ;
		public bool ContainsUnitIdAlt2 ( UnitAsset unit ) => list.Contains ( unit.id ) ;
		public bool ContainsUnitMarker ( UnitAsset unit ) => list.Contains ( unit.OMADNNFBBOG ( ) ) ;
		public bool ContainsUnitByTag ( UnitAsset unit ) => list.Contains ( unit.OMADNNFBBOG ( ) ) ;
		public bool ContainsUnitIdAlt ( UnitAsset unit ) => list.Contains ( unit.id ) ;
		public bool ContainsUnitById ( UnitAsset unit ) => list.Contains ( unit.GetUnitKey ( ) ) ;
		/// <summary>
		/// Each Register* method applies its Add* helper to the units in list order and then saves
		/// once. An empty batch adds nothing but still saves. A null batch throws before any save.
		/// </summary>
		internal void RegisterUnitsAltTwo ( List<UnitAsset> units ) { units.ForEach ( AddUnitId ) ; SaveToPersistedValue ( ) ; }
		internal void RegisterUnitsAndRebuild ( List<UnitAsset> units ) { units.ForEach ( AddUnitName ) ; SaveToStorage ( ) ; }
		internal void RegisterUnitsAndSortAlt ( List<UnitAsset> units ) { units.ForEach ( AddUnitSnapshotKey ) ; SaveToCurrent ( ) ; }
		internal void RegisterUnitsAndNotify ( List<UnitAsset> units ) { units.ForEach ( AddUnitIdentifier ) ; SaveToSource ( ) ; }
		internal void RegisterUnitsAndApply ( List<UnitAsset> units ) { units.ForEach ( AddUnitIdentifier ) ; SaveToSource ( ) ; }
		internal void RegisterUnitsAndRefresh ( List<UnitAsset> units ) { units.ForEach ( AddUnitId ) ; SaveToSource ( ) ; }
		internal void RegisterUnitsWithDisplay ( List<UnitAsset> units ) { units.ForEach ( AddUnitName ) ; SaveToStorage ( ) ; }
		internal void RegisterUnitsAndSave ( List<UnitAsset> units ) { units.ForEach ( AddUnitSlot ) ; SaveToLocal ( ) ; }
		internal void RegisterUnitsAndReload ( List<UnitAsset> units ) { units.ForEach ( AddUnitSlot ) ; SaveToPersisted ( ) ; }
		internal void RegisterUnitsWithReset ( List<UnitAsset> units ) { units.ForEach ( AddUnitId ) ; SaveToLocal ( ) ; }
		internal void RegisterUnitsAndCount ( List<UnitAsset> units ) { units.ForEach ( AddUnitName ) ; SaveToPersistedValue ( ) ; }
		/// <summary>
		/// The cast makes the call go to the SaveToCache reached through the PersistentRecord type,
		/// rather than any member of the same name declared lower in the hierarchy.
		/// </summary>
		internal void RegisterUnitsWithToggle ( List<UnitAsset> units ) { units.ForEach ( AddUnitTag ) ; ( ( PersistentRecord ) this ).SaveToCache ( ) ; }
		internal void RegisterUnitsWithBase ( List<UnitAsset> units ) { units.ForEach ( AddUnitLevelKey ) ; SaveToLocalCache ( ) ; }
		internal void RegisterUnitsWithAdd2 ( List<UnitAsset> units ) { units.ForEach ( AddUnitById ) ; SaveToPersistedValue ( ) ; }
		internal void RegisterUnitsWithAdd ( List<UnitAsset> units ) { units.ForEach ( AddUnitAltKey ) ; SaveToNew ( ) ; }
		internal void RegisterUnitsWithSync ( List<UnitAsset> units ) { units.ForEach ( AddUnitLevelKey ) ; SaveToPersistedValue ( ) ; }
		internal void RegisterUnitsAndSort ( List<UnitAsset> units ) { units.ForEach ( AddUnitIcon ) ; SaveToCurrent ( ) ; }
		internal void RegisterUnitsOnly ( List<UnitAsset> units ) { units.ForEach ( AddUnitAssetKey ) ; SaveToLocal ( ) ; }
		internal void RegisterUnits ( List<UnitAsset> units ) { units.ForEach ( AddUnitValue ) ; SaveToPersisted ( ) ; }
		/// <summary>
		/// Here the value checked and the value added are both unit.id, so duplicates are skipped
		/// within the batch too. For example, an empty list with units whose ids are a, b, a ends
		/// as [a, b], and SaveToNew then runs once.
		/// </summary>
		internal void RegisterUnitIds ( List<UnitAsset> units ) { units.ForEach ( module2 => {
			if ( !list.Contains ( module2.id ) ) list.Add ( module2.id ) ;
		} ) ; SaveToNew ( ) ; }
		/// <summary>
		/// Each Add* helper checks whether one string from the unit is present and, only if it is
		/// absent, appends a string from the unit. The helpers never remove or reorder entries, so
		/// earlier unlocks keep their positions.
		/// </summary>
		private void AddUnitAltKey ( UnitAsset unit ) { if ( !list.Contains ( unit.BAIMFDEPMFF ( ) ) ) list.Add ( unit.HHKFMMFKOCJ ( ) ) ; }
		private void AddUnitId ( UnitAsset unit ) { if ( !list.Contains ( unit.LIPFCOHOGJA ( ) ) ) list.Add ( unit.id ) ; }
		private void AddUnitLevelKey ( UnitAsset unit ) { if ( !list.Contains ( unit.LIPFCOHOGJA ( ) ) ) list.Add ( unit.GetIdEntry ( ) ) ; }
		private void AddUnitSlot ( UnitAsset unit ) { if ( !list.Contains ( unit.GetUnitIdValue ( ) ) ) list.Add ( unit.IHJKCLJPEJF ( ) ) ; }
		private void AddUnitValue ( UnitAsset unit ) { if ( !list.Contains ( unit.GetUnitIdLabel ( ) ) ) list.Add ( unit.KAMCCKDCOAP ( ) ) ; }
		private void AddUnitName ( UnitAsset unit ) { if ( !list.Contains ( unit.PBGOLBOAEBP ( ) ) ) list.Add ( unit.GetUnitIdText ( ) ) ; }
		/// <summary>
		/// Checks and appends the same accessor's value, so calling this repeatedly for one unit
		/// leaves a single entry.
		/// </summary>
		private void AddUnitAssetKey ( UnitAsset unit ) { if ( !list.Contains ( unit.GetUnitIdString ( ) ) ) list.Add ( unit.GetUnitIdString ( ) ) ; }
		private void AddUnitById ( UnitAsset unit ) { if ( !list.Contains ( unit.GetUnitIdLabel ( ) ) ) list.Add ( unit.GetUnitKey ( ) ) ; }
		private void AddUnitIcon ( UnitAsset unit ) { if ( !list.Contains ( unit.GetUnitIdText ( ) ) ) list.Add ( unit.GetUnitIdCode ( ) ) ; }
		private void AddUnitTag ( UnitAsset unit ) { if ( !list.Contains ( unit.LIPFCOHOGJA ( ) ) ) list.Add ( unit.GetUnitId ( ) ) ; }
		private void AddUnitSnapshotKey ( UnitAsset unit ) { if ( !list.Contains ( unit.GetUnitKey ( ) ) ) list.Add ( unit.GetUnitIdText ( ) ) ; }
		private void AddUnitIdentifier ( UnitAsset unit ) { if ( !list.Contains ( unit.OCIEFHLDCIM ( ) ) ) list.Add ( unit.GetUnitKey ( ) ) ; }
	}
}
